/*
 * Shows a menu character when asked and, while it is shown, replays a "Pelk" animation at random
 * intervals. The Visible flag makes repeated Come or ComeBack calls do nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Friend_seq : MonoBehaviour 
{
	private Animator _animator;
	private bool Visible;
	private float PelkTime;
	public Friend_seq() { }
	public virtual void Start()
	{
		PelkTime = Time.time + 3;
		_animator = GetComponent<Animator>();
	}
	public virtual void Update()
	{
		if (Visible)
		{
			if (PelkTime < Time.time)
			{
				// Random.Range with integer arguments excludes 3, so each replay comes 2 to 4
				// seconds after the previous scheduled time.
				PelkTime += 2 + Random.Range(0, 3);
				_animator.Play("Friend_Menu_Pelk");
			}
		}
	}
	public virtual IEnumerator Come()
	{
		if (!Visible)
		{
			Visible = true;
			yield return new WaitForSeconds(0.5f);
			_animator.Play("Friend_Menu_Come");
			yield return null;
			// The renderer is turned on one frame after Play, so the arrival clip is already
			// running when the character first appears.
			GetComponent<Renderer>().enabled = true;
			PelkTime = Time.time + 2 + Random.Range(0, 3);
		}
	}
	public virtual void ComeBack()
	{
		if (Visible)
		{
			GetComponent<Renderer>().enabled = false;
			Visible = false;
		}
	}
}
