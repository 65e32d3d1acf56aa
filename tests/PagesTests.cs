/*
 * Checks the pages scene, where the camera slides between pages at x -10, 0 and 10 by drag or by
 * button, and season and level buttons open their content or load a level. Shown and Texture read
 * a renderer's visibility and its texture name.
 */
using UnityEngine;
using Xunit;

public class PagesTests : SceneTest
{
	static bool Shown(string name)
	{
		return Get<Renderer>(name).enabled;
	}

	static string Texture(string name)
	{
		return Get<Renderer>(name).material.mainTexture.name;
	}

	[Fact]
	public void SwipedPagesSnapAndBringTheirCompanionAndTheAdsAreAskedForOnStart()
	{
		Load("pages");
		// Starting the scene hides the banner at once and caches a video ad within a second.
		Assert.Equal("ads: banner hidden\n", Printed());
		Type("wait 1");
		Assert.Equal("ads: video ad cached\n", Printed());
		// A drag of 15 carries the camera to the page at -10, which brings FriendLeft in. Leaving
		// that page hides FriendLeft again.
		Type("drag 15", "wait 2");
		Assert.Equal(-10, Camera().x, 0);
		Assert.Equal("CampaignPage", MainMenuControler.State);
		Assert.True(Shown("FriendLeft"));
		Assert.Equal("Friend_Menu_Come", Get<Animator>("FriendLeft").state);
		Type("wait 5");
		Assert.Equal("Friend_Menu_Pelk", Get<Animator>("FriendLeft").state);
		Type("drag -20", "wait 2");
		Assert.Equal(0, Camera().x, 0);
		Assert.False(Shown("FriendLeft"));
		Type("drag -20", "wait 2");
		Assert.Equal(10, Camera().x, 0);
		Assert.True(Shown("FriendRight"));
	}

	[Fact]
	public void ADragIsClampedOneUnitPastTheOuterPageAndAShortOneSnapsBack()
	{
		Load("pages");
		Type("drag 5", "wait 2");
		Assert.Equal(0, Camera().x, 0);
		Assert.Equal("MainPage", MainMenuControler.State);
		// However far these frames push, the camera holds at -11, one unit past the end page, and
		// it snaps back to -10 after release.
		for (int i = 0; i < 10; i++) Host.Frame(true, null, 20);
		Assert.Equal(-11, Camera().x);
		Host.Frame();
		Type("wait 2");
		Assert.Equal(-10, Camera().x, 0);
		for (int i = 0; i < 20; i++) Host.Frame(true, null, -20);
		Assert.Equal(11, Camera().x);
	}

	[Fact]
	public void PageButtonsMoveTheCameraAndAreIgnoredWhileItMoves()
	{
		Load("pages");
		// SurvivalBTN is clicked while the camera is still moving to the campaign page, so it is
		// ignored.
		Type("click CampaignBTN", "click SurvivalBTN");
		Assert.Equal("CampaignPage", MainMenuControler.State);
		Type("wait 2");
		Assert.Equal(-10, Camera().x, 0);
		Type("click HomeBTN");
		// HomeBTN grows to 1.1 when pressed and is back at 1 two seconds later.
		Assert.Equal(1.1f, Host.Named("HomeBTN").transform.localScale.x, 3);
		Type("wait 2");
		Assert.Equal(1, Host.Named("HomeBTN").transform.localScale.x);
		Assert.Equal(0, Camera().x, 0);
		Type("click SurvivalBTN", "wait 2");
		Assert.Equal(10, Camera().x, 0);
		Type("click SeasonsBackBTN", "wait 2");
		Assert.Equal(0, Camera().x, 0);
		Assert.Equal("MainPage", MainMenuControler.State);
	}

	[Fact]
	public void ASeasonOpensItsLevelsAndTheBackButtonClosesThem()
	{
		Load("pages");
		Type("click SpringBTN");
		Assert.False(Host.Named("Seasons").activeSelf);
		Assert.False(Host.Named("SummerBTN").activeSelf);
		Assert.True(Host.Named("SpringLevels").activeSelf);
		Assert.True(Host.Named("SpringLevel3_Num").activeInHierarchy);
		Assert.True(Host.Named("LevelsBack").activeSelf);
		Assert.True(Host.Named("SeasonsClose").activeSelf);
		Type("click SeasonsBackBTN", "wait 1");
		Assert.False(Host.Named("SpringLevels").activeSelf);
		Assert.False(Host.Named("SpringLevel3_Num").activeSelf);
		Assert.False(Host.Named("LevelsBack").activeSelf);
		Assert.False(Host.Named("SeasonsClose").activeSelf);
		Assert.True(Host.Named("SummerBTN").activeInHierarchy);
		Assert.Equal(0, Camera().x, 0);
	}

	[Fact]
	public void ASeasonStaysLockedUntilLevelCountReachesItsLimit()
	{
		// With LevelCount 11, spring and summer are open but autumn shows the lock, and clicking
		// autumn leaves the seasons page as it was.
		PlayerPrefs.SetInt("LevelCount", 11);
		Load("pages");
		Assert.Equal("Spring", Texture("SpringBTN"));
		Assert.Equal("Summer", Texture("SummerBTN"));
		Assert.Equal("lock", Texture("AutumnBTN"));
		Type("click AutumnBTN");
		Assert.True(Host.Named("Seasons").activeSelf);
		Assert.False(Host.Named("AutumnLevels").activeSelf);
		Type("click SummerBTN");
		Assert.True(Host.Named("SummerLevels").activeSelf);
		Type("click SeasonsBackBTN");
		Assert.False(Host.Named("SummerLevels").activeSelf);
	}

	[Fact]
	public void SurvivalLevelsOpenWithTheCountAndLoadTheirLevel()
	{
		PlayerPrefs.SetInt("LevelCountSurvival", 2);
		Load("pages");
		Type("wait 1");
		Assert.Equal("survival level", Texture("SurvivalLevel2"));
		Assert.True(Shown("SurvivalLevel2_Num2"));
		Assert.Equal("lock", Texture("SurvivalLevel3"));
		Assert.False(Shown("SurvivalLevel3_Num1"));
		Assert.False(Shown("SurvivalLevel3_Num2"));
		Printed();
		// A locked level loads nothing. An open level prints its load between 0.1 and 0.3 seconds
		// after the click.
		Type("click SurvivalLevel3", "wait 1");
		Assert.Equal("", Printed());
		Type("click SurvivalLevel2", "wait 0.1");
		Assert.Equal("", Printed());
		Type("wait 0.2");
		Assert.Equal("load level 62\n", Printed());
	}

	[Theory]
	[InlineData(0, "", "")]
	[InlineData(1, "1", "")]
	[InlineData(2, "12", "")]
	[InlineData(3, "123", "")]
	[InlineData(4, "123", "2")]
	[InlineData(5, "123", "12")]
	[InlineData(6, "4", "")]
	public void MedalCountsLightTheirMedals(int medals, string shown, string gold)
	{
		PlayerPrefs.SetInt("Medal_survival_1", medals);
		Load("pages");
		Type("wait 0.2");
		for (int m = 1; m <= 4; m++)
		{
			Assert.Equal(shown.Contains(m.ToString()), Shown("SurvivalLevel1_Medal" + m));
			Assert.Equal(gold.Contains(m.ToString()) || m == 3, Texture("SurvivalLevel1_Medal" + m) == "gold medal");
		}
	}

	[Fact]
	public void TrainingLoadsItsLevel()
	{
		Load("pages");
		Type("wait 1");
		Printed();
		Type("click TrainingBTN", "wait 0.3");
		Assert.Equal("load level 61\n", Printed());
	}
}
