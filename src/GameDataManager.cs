using System;
using System.Collections.Generic;
using UnityEngine;
using WyrmTale;

/// <summary>
/// The player's saved progress (PlayerPrefs) and the Facebook side of the game: sign-in, the score
/// board of the player and friends, challenges, invites and posts. Lives on the object "Startup".
/// </summary>
public class GameDataManager : MonoBehaviour
{
	/// <summary>The board's players, best score first; null until it comes.</summary>
	public static List<object> boardPlayersData;
	public static Texture2D myImage;
	public int BoardRows = 5;
	bool boardRequested;

	void Awake()
	{
		// Each scene asks for its own board.
		boardPlayersData = null;
		// A new game starts with the sound on.
		if (!PlayerPrefs.HasKey("Game_Volume"))
		{
			PlayerPrefs.SetInt("Game_Volume", 1);
		}
	}

	public int TimeShop
	{
		get { return PlayerPrefs.GetInt("TimeShop"); }
		set { PlayerPrefs.SetInt("TimeShop", value); }
	}

	public int TornadoShop
	{
		get { return PlayerPrefs.GetInt("TornadoShop"); }
		set { PlayerPrefs.SetInt("TornadoShop", value); }
	}

	/// <summary>The campaign level reached; the first one is open in a new game.</summary>
	public int LevelCount
	{
		get { return PlayerPrefs.GetInt("LevelCount", 1); }
	}

	public int LevelCountSurvival
	{
		get { return PlayerPrefs.GetInt("LevelCountSurvival", 1); }
	}

	public int getLevelMedalStar(int level, string mode)
	{
		return PlayerPrefs.GetInt("Medal_" + mode + "_" + level);
	}

	public bool IsOnline
	{
		get { return FB.IsLoggedIn; }
	}

	public void FaceBookLogin()
	{
		FB.Login("public_profile,user_friends,publish_actions", result =>
		{
			if (FB.IsLoggedIn)
			{
				FB.API("me/picture", picture => myImage = picture.Texture);
			}
		});
	}

	/// <summary>
	/// Keeps the player's best score for the mode and level, then fills boardPlayersData with the
	/// player and the friends, best first, at most BoardRows. One request is out at a time.
	/// </summary>
	public void compareMyAndMyFriendsScores(string mode, int level, int score)
	{
		if (boardRequested)
		{
			return;
		}
		boardRequested = true;
		JSON myScores = new JSON();
		myScores.serialized = PlayerPrefs.GetString("Scores", "{}");
		if (myScores[mode] == null)
		{
			myScores[mode] = new JSON();
		}
		if (score > ScoreOf(myScores, mode, level))
		{
			(myScores[mode] as JSON)[level.ToString()] = new JSON { ["score"] = score };
			PlayerPrefs.SetString("Scores", myScores.serialized);
		}
		FB.API("me", me => FB.API("me/friends", friends =>
		{
			boardRequested = false;
			if (me.Error != null || friends.Error != null)
			{
				return;
			}
			List<object> players = new List<object>();
			players.Add(BoardPlayer(new JSON { serialized = me.Text }, myScores));
			foreach (JSON friend in (object[])new JSON { serialized = friends.Text }["data"])
			{
				players.Add(BoardPlayer(friend, friend["scores"]));
			}
			players.Sort((a, b) => ScoreOf((b as Dictionary<string, object>)["scores"], mode, level).CompareTo(ScoreOf((a as Dictionary<string, object>)["scores"], mode, level)));
			players = players.GetRange(0, Math.Min(BoardRows, players.Count));
			foreach (Dictionary<string, object> player in players)
			{
				FB.API(player["id"] + "/picture", picture => player["image"] = picture.Texture);
			}
			boardPlayersData = players;
		}));
	}

	static Dictionary<string, object> BoardPlayer(JSON user, object scores)
	{
		Dictionary<string, object> player = new Dictionary<string, object>();
		player["id"] = user["id"];
		player["first_name"] = user["first_name"];
		player["scores"] = scores;
		return player;
	}

	static int ScoreOf(object scores, string mode, int level)
	{
		JSON levels = scores is JSON ? (scores as JSON)[mode] as JSON : null;
		JSON entry = levels != null ? levels[level.ToString()] as JSON : null;
		return entry != null && entry["score"] != null ? Convert.ToInt32(entry["score"]) : 0;
	}

	/// <summary>Challenges friends to beat the score on that level.</summary>
	public void FaceBookInvite(string mode, int level, int score)
	{
		FB.AppRequest("I scored " + score + " on " + mode + " level " + level + ". Can you beat it?", mode + "/" + level + "/" + score, "Beat my score", null);
	}

	public void shareOnMyFreindsFaceBookTimeLine(string mode, int level, int score)
	{
		FB.Feed("My new score", mode + " level " + level, "I scored " + score + " on " + mode + " level " + level + "!", null);
	}

	/// <summary>Invites friends to play.</summary>
	public void onChallengeClicked()
	{
		FB.AppRequest("Come and play with me!", null, "Invite friends", null);
	}
}
