/*
 * Checks the board scene: Load starts it with a mode, level and score, Type clicks and waits, and
 * Row, Shown and Printed read back labels, textures and printed text. Sign-in takes about 0.6
 * seconds and the friends' board about 2.1 seconds, so the tests wait past these before they read
 * rows.
 */
using UnityEngine;
using Xunit;

public class BoardTests : SceneTest
{
	/// <summary>
	/// Gives "name score", then " yellow" when the name's blue channel is under 0.5, as on the
	/// player's own row, then the picture's texture name if the picture is shown. A hidden name
	/// label gives "".
	/// </summary>
	static string Row(int row)
	{
		GUIText name = Get<GUIText>("Name" + row), score = Get<GUIText>("Score" + row);
		GUITexture picture = Get<GUITexture>("Pic" + row);
		return name.enabled ? name.text + " " + score.text + (name.color.b < 0.5f ? " yellow" : "") + (picture.enabled ? " " + picture.texture.name : "") : "";
	}

	static bool Shown(string name)
	{
		return Get<GUITexture>(name).enabled;
	}

	/// <summary>
	/// The 2.5-second wait gets past both sign-in and the board's arrival, and Printed then clears
	/// the earlier output, so the test sees only what its own clicks print.
	/// </summary>
	void SignIn(string mode, string level, string score)
	{
		Load("board", mode, level, score);
		Type("click LoginBTN", "wait 2.5");
		Printed();
	}

	[Fact]
	public void OfflineTheLoginButtonShowsAndOnlineASpinnerUntilTheBoardComes()
	{
		Load("board", "campaign", "1", "1200");
		Assert.True(Shown("LoginBTN"));
		Assert.False(GameDataManager.boardPlayersData != null);
		Type("click LoginBTN", "wait 0.6");
		Assert.False(Shown("LoginBTN"));
		// Between sign-in and the board only the spinner is drawn. Once it goes, the rows are
		// filled highest score first.
		Assert.Equal("spinner", Host.DrawnBy(Host.Named("ScoreBoard"))[0].name);
		Assert.Equal("", Row(1));
		Type("wait 1.5");
		Assert.Empty(Host.DrawnBy(Host.Named("ScoreBoard")));
		Assert.Equal("Maya 1500 picture of 1002", Row(1));
		Assert.Equal("Robin 1200 yellow picture of 1001", Row(2));
		Assert.Equal("Lea 1100 picture of 1004", Row(3));
		Assert.Equal("Ines 300 picture of 1006", Row(5));
		Assert.True(Shown("ShareBTN") && Shown("SendBTN") && Shown("InviteFreinds"));
	}

	[Fact]
	public void LoginSignsInOnceAndTheButtonComesBackToItsScale()
	{
		Load("board", "campaign", "1", "1200");
		Type("click LoginBTN");
		// The press shrinks the button to 0.02 at once, and it is back at 1 by 0.6 seconds.
		Assert.Equal(0.02f, Host.Named("LoginBTN").transform.localScale.x);
		Type("wait 0.6");
		Assert.True(FB.IsLoggedIn);
		Assert.True(Get<GameDataManager>("Startup").IsOnline);
		Assert.Equal(1, Host.Named("LoginBTN").transform.localScale.x);
		Type("wait 0.5");
		Assert.Equal("picture of 1001", GameDataManager.myImage.name);
	}

	[Fact]
	public void MissingScoresShowZeroAndRowsPastTheBoardStayEmpty()
	{
		Load("board", "survival", "2", "100");
		// With three rows, the third shows 0 for a friend with no survival level 2 score, and rows
		// 4 and 5 stay blank.
		Get<GameDataManager>("Startup").BoardRows = 3;
		Type("click LoginBTN", "wait 2.5");
		Assert.Equal("Tom 260 picture of 1003", Row(1));
		Assert.Equal("Robin 100 yellow picture of 1001", Row(2));
		Assert.Equal("0", Get<GUIText>("Score3").text);
		Assert.Equal("", Row(4));
		Assert.Equal("", Row(5));
	}

	[Fact]
	public void TheBoardKeepsThePlayersBestScore()
	{
		// Scores are saved by mode, then by level. The saved 2000 beats the 800 played, so 2000 is
		// shown. Level 2 has no saved score, so 950 is shown and written back.
		PlayerPrefs.SetString("Scores", "{\"campaign\":{\"1\":{\"score\":2000}}}");
		SignIn("campaign", "1", "800");
		Assert.Equal("Robin 2000 yellow picture of 1001", Row(1));
		SignIn("campaign", "2", "950");
		Assert.Equal("Robin 950 yellow picture of 1001", Row(1));
		Assert.Contains("\"2\":{\"score\":950}", PlayerPrefs.GetString("Scores"));
	}

	[Fact]
	public void SharePostsTheScoreOnTheTimeline()
	{
		SignIn("campaign", "3", "640");
		Type("click ShareBTN", "wait 1");
		Assert.Equal("Facebook feed post \"My new score\" (campaign level 3): I scored 640 on campaign level 3!\n", Printed());
	}

	[Fact]
	public void SendChallengesFriendsWithTheScore()
	{
		SignIn("survival", "1", "75");
		Type("click SendBTN", "wait 1");
		Assert.Equal("Facebook app request \"Beat my score\": I scored 75 on survival level 1. Can you beat it? [survival/1/75]\n", Printed());
	}

	[Fact]
	public void InviteAsksFriendsToPlay()
	{
		SignIn("campaign", "1", "10");
		Type("click InviteFreinds", "wait 1");
		Assert.Equal("Facebook app request \"Invite friends\": Come and play with me!\n", Printed());
	}

	[Fact]
	public void ShareAndSendDoNothingBeforeTheBoardIsIn()
	{
		Load("board", "campaign", "1", "1200");
		Get<GUITexture>("ShareBTN").enabled = true;
		Get<GUITexture>("SendBTN").enabled = true;
		// Every click comes before the board arrives, so nothing is posted and ShareBTN never gets
		// its press shrink.
		Type("click ShareBTN", "click SendBTN", "click LoginBTN", "wait 0.6", "click ShareBTN", "click SendBTN", "wait 1");
		Assert.DoesNotContain("Facebook", Printed());
		Assert.Equal(1, Host.Named("ShareBTN").transform.localScale.x);
	}

	[Fact]
	public void SignedOutTheFacebookCallsAreRefused()
	{
		Load("board", "campaign", "1", "1200");
		GameDataManager data = Get<GameDataManager>("Startup");
		Assert.False(data.IsOnline);
		data.onChallengeClicked();
		data.compareMyAndMyFriendsScores("campaign", 1, 1200);
		Type("wait 3");
		Assert.Equal("", Printed());
		Assert.Null(GameDataManager.boardPlayersData);
	}
}
