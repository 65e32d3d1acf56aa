/*
 * Keeps the mode, level and score from initData and, on click, asks GameDataManager to send a
 * Facebook invite with them. It does so only when the user is logged in, online and has board data
 * loaded.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FB_Send : MonoBehaviour
{
	private float button_scale_X;

	private float button_scale_Y;

	private string Mode;

	private int Level;

	private int Score;

	public void Start()
	{
		button_scale_X = transform.localScale.x;
		button_scale_Y = transform.localScale.y;
	}

	/// <summary>
	/// FB_Load calls this once board data exists; before that, Mode is null and Level and Score are
	/// zero.
	/// </summary>
	public virtual void initData(string mode, int level, int score)
	{
		Mode = mode;
		Level = level;
		Score = score;
	}

	public virtual IEnumerator OnMouseUp()
	{
		// The button shrinks before the check, so the press shows even when no invite is sent; it
		// is restored after ten frames.
		transform.localScale = new Vector3(0.01f, 0.02f, transform.localScale.z);
		GameDataManager GameDataManagerComponent = GameObject.Find("Startup").GetComponent("GameDataManager") as GameDataManager;
		if (FB.IsLoggedIn && GameDataManagerComponent.IsOnline && GameDataManager.boardPlayersData != null)
		{
			GameDataManagerComponent.FaceBookInvite(Mode, Level, Score);
		}
		for (int i = 0; i < 10; i++)
		{
			yield return null;
		}
		transform.localScale = new Vector3(button_scale_X, button_scale_Y, transform.localScale.z);
	}
}
