/*
 * On click, unless the user is already logged in, online and has board data, starts the Facebook
 * login if needed. It then squashes the button for ten frames before restoring the scale cached in
 * Start.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FB_Login : MonoBehaviour
{
	private float button_scale_X;

	private float button_scale_Y;

	public void Start()
	{
		button_scale_X = transform.localScale.x;
		button_scale_Y = transform.localScale.y;
	}

	public virtual IEnumerator OnMouseUp()
	{
		GameDataManager gameDataManager = GameObject.Find("Startup").GetComponent("GameDataManager") as GameDataManager;
		if (!(FB.IsLoggedIn && gameDataManager.IsOnline && GameDataManager.boardPlayersData != null))
		{
			if (!FB.IsLoggedIn)
			{
				gameDataManager.FaceBookLogin();
			}
			transform.localScale = new Vector3(0.02f, 0.04f, transform.localScale.z);
			for (int i = 0; i < 10; i++)
			{
				yield return null;
			}
			transform.localScale = new Vector3(button_scale_X, button_scale_Y, transform.localScale.z);
		}
	}
}
