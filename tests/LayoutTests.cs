/*
 * Checks pixel insets at half the default screen size, 719 by 450, and the saved defaults a new
 * player starts with.
 */
using UnityEngine;
using Xunit;

public class LayoutTests : SceneTest
{
	static Rect Inset(string name)
	{
		return Get<GUITexture>(name).pixelInset;
	}

	[Fact]
	public void InsetsScaleFromTheLayoutTheBackgroundFillsTheScreenAndAPositionHoldsToTheCentre()
	{
		Screen.width = 719;
		Screen.height = 450;
		Load("game");
		Assert.Equal(new Rect(10, 400, 40, 40), Inset("PauseBTN"));
		// The background starts at minus half the screen, -359 and -225, and is 200 larger each
		// way, 919 by 650. The label's x is half the screen width minus half its own 200 width:
		// 259 here, and 619 at 1438.
		Assert.Equal(new Rect(-359, -225, 919, 650), Inset("Background"));
		Assert.Equal(new Rect(259, 375, 200, 60), Inset("ScoreLabel"));
		Screen.width = 1438;
		Type("wait 0.02");
		Assert.Equal(619, Inset("ScoreLabel").x);
	}
}

public class ProgressTests : SceneTest
{
	[Fact]
	public void ANewGameHasTheSoundOnAndTheFirstLevelsOpen()
	{
		Load("menu");
		GameDataManager data = Get<GameDataManager>("Startup");
		Assert.Equal(1, PlayerPrefs.GetInt("Game_Volume"));
		Assert.Equal(1, data.LevelCount);
		Assert.Equal(1, data.LevelCountSurvival);
		Assert.Equal(0, data.TimeShop);
		Assert.Equal(0, data.getLevelMedalStar(1, "survival"));
	}

	[Fact]
	public void ASavedGameKeepsItsVolume()
	{
		PlayerPrefs.SetInt("Game_Volume", 0);
		Load("menu");
		Assert.Equal(0, AudioListener.volume);
	}
}
