/*
 * On mouse press, asks the GameDataManager on the "Startup" object to run its challenge action. It
 * then enlarges the button by 0.03 in X and Y for ten frames.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FB_Invite : MonoBehaviour
{
	public GameDataManager GameDataManagerComponent;

	public void Start()
	{
		GameDataManagerComponent = GameObject.Find("Startup").GetComponent("GameDataManager") as GameDataManager;
	}

	public virtual IEnumerator OnMouseDown()
	{
		GameDataManagerComponent.onChallengeClicked();
		// The same offset is later subtracted, so the scale returns to its value before the press.
		transform.localScale = transform.localScale + new Vector3(0.03f, 0.03f, 0);
		for (int i = 0; i < 10; i++)
		{
			yield return null;
		}
		transform.localScale = transform.localScale - new Vector3(0.03f, 0.03f, 0);
	}
}
