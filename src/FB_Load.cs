/*
 * Fills a friends leaderboard for the mode, level and score passed to StartScoreBoardGUI,
 * rechecking every frame. While GameDataManager.boardPlayersData is null and the manager is
 * online, it spins a loading texture and asks the manager each frame to compare scores. When the
 * manager is offline, it shows the login button instead. Once data exists, each entry fills the
 * name, score and picture slots with the same index, and the share, send and invite buttons are
 * enabled and given the mode, level and score.
 */
using System;
using System.Collections.Generic;
using WyrmTale;
using UnityEngine;

[Serializable]
public class FB_Load : MonoBehaviour
{
	public GUIText[] playersNames;

	public GUIText[] playersScore;

	public GUITexture[] playersPic;

	public GameObject LoginBTN;

	public GameObject ShareBTN;

	public GameObject SendBTN;

	private GameObject InviteBTN;

	public GameDataManager GameDataManagerComponent;

	private string Mode;

	private int Level;

	private int Score;

	private bool ShowGUI;

	public Texture2D LoadingTexture;

	private float rotAngle;

	private int width;

	private int height;

	public FB_Load()
	{
		width = 1438;
		height = 900;
	}

	public void Start()
	{
		InviteBTN = GameObject.Find("InviteFreinds");
	}

	/// <summary>
	/// The manager reference is set only here, so this must run before ShowPlayerList reaches the
	/// online check.
	/// </summary>
	public virtual void StartScoreBoardGUI(string mode, int level, int score)
	{
		enabled = true;
		Mode = mode;
		Level = level;
		Score = score;
		GameDataManagerComponent = GameObject.Find("Startup").GetComponent("GameDataManager") as GameDataManager;
	}

	public void Update()
	{
		ShowPlayerList();
	}

	public virtual void OnGUI()
	{
		if (ShowGUI)
		{
			// Both axes use the width ratio. The pivot (1295, 305) is the centre of the 150-pixel
			// square drawn at (1220, 230), so the spinner turns in place by 0.7 degrees per OnGUI
			// call.
			float scale = (float)Screen.width / width;
			GUIUtility.RotateAroundPivot(rotAngle, new Vector2(1295 * scale, 305 * scale));
			GUI.DrawTexture(new Rect(1220 * scale, 230 * scale, 150 * scale, 150 * scale), LoadingTexture);
			rotAngle += 0.7f;
		}
	}

	public virtual void ShowPlayerList()
	{
		if (GameDataManager.boardPlayersData != null)
		{
			ShowGUI = false;
			// Slots are indexed by list position, so each slot array must be at least as long as
			// the board list.
			for (int i = 0; i < GameDataManager.boardPlayersData.Count; i++)
			{
				Dictionary<string, object> player = GameDataManager.boardPlayersData[i] as Dictionary<string, object>;
				bool isMe = false;
				// The player's own entry is matched by id against FB.UserId and gets the cached
				// own image and a yellow name.
				if (Equals(player["id"], FB.UserId))
				{
					isMe = true;
					if (GameDataManager.myImage)
					{
						playersPic[i].texture = GameDataManager.myImage;
						playersPic[i].enabled = true;
					}
				}
				else if (player.ContainsKey("image") && player["image"] != null)
				{
					playersPic[i].texture = player["image"] as Texture;
					playersPic[i].enabled = true;
				}
				if (isMe)
				{
					playersNames[i].color = Color.yellow;
				}
				playersNames[i].text = player["first_name"] as string;
				playersNames[i].enabled = true;
				string text = string.Empty;
				// Reads scores[Mode][Level]["score"], with the level as a string key such as "3";
				// any missing step leaves the text empty.
				if (player["scores"] != null && (player["scores"] as JSON)[Mode] != null && ((player["scores"] as JSON)[Mode] as JSON)[Level.ToString()] != null && (((player["scores"] as JSON)[Mode] as JSON)[Level.ToString()] as JSON)["score"] != null)
				{
					text = (((player["scores"] as JSON)[Mode] as JSON)[Level.ToString()] as JSON)["score"].ToString();
				}
				// A blank or whitespace-only score is shown as "0".
				if (text != null)
				{
					text = text.Trim();
					if (text == string.Empty)
					{
						text = "0";
					}
				}
				else
				{
					text = "0";
				}
				playersScore[i].text = text;
				playersScore[i].enabled = true;
			}
			ShareBTN.GetComponent<GUITexture>().enabled = true;
			ShareBTN.GetComponent<FB_Share>().initData(Mode, Level, Score);
			SendBTN.GetComponent<GUITexture>().enabled = true;
			SendBTN.GetComponent<FB_Send>().initData(Mode, Level, Score);
			InviteBTN.GetComponent<GUITexture>().enabled = true;
		}
		else if (GameDataManagerComponent.IsOnline)
		{
			ShowGUI = true;
			GameDataManagerComponent.compareMyAndMyFriendsScores(Mode, Level, Score);
			LoginBTN.GetComponent<GUITexture>().enabled = false;
		}
		else
		{
			LoginBTN.GetComponent<GUITexture>().enabled = true;
		}
	}
}
