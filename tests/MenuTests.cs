/*
 * Checks the menu scene's animations. Menus returns the MainMenus Animation and Playing names its
 * current clip, while the tests click buttons and wait to follow the clip order and
 * MainMenu.State.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	Animation Menus()
	{
		return Get<Animation>("MainMenus");
	}

	[Fact]
	public void MainMenuComesThenPicksIdleLoopsBOneTimeInFive()
	{
		AudioListener.volume = 0;
		Load("menu");
		Assert.Equal("MM_Come", Menus().Playing());
		Assert.Equal(0.3f, Menus()["MM_Come"].speed);
		Assert.Equal(0.5f, Menus()["MM_LoopA"].speed);
		// The negative speed plays L_Back_S backwards.
		Assert.Equal(-0.5f, Menus()["L_Back_S"].speed);
		Assert.Equal(1, AudioListener.volume);
		int loops = 0, loopsB = 0;
		string last = "MM_Come";
		// Each change to a new clip counts as one loop. One in five of about 190 loops is 38, and
		// the 15 to 70 range leaves room around that.
		for (int frame = 0; frame < 20000; frame++)
		{
			Host.Frame();
			string now = Menus().Playing();
			if (now != null && now != last)
			{
				loops++;
				if (now == "MM_LoopB") loopsB++;
			}
			last = now;
		}
		Assert.InRange(loops, 180, 200);
		Assert.InRange(loopsB, 15, 70);
	}

	[Fact]
	public void PlaySlidesTheMenuLeftThenTheWorldsComeAndTheIdleLoopsStop()
	{
		Load("menu");
		Type("wait 3.5", "click PlayBTN");
		Assert.Equal("Worlds", MainMenu.State);
		Assert.Equal("MM_Left", Menus().Playing());
		Type("wait 2");
		Assert.Equal("S_Come", Menus().Playing());
		Type("wait 2.1");
		Assert.Null(Menus().Playing());
	}

	[Fact]
	public void BackToMainPlaysBackwardsOnceThenTheIdleLoopsResume()
	{
		Load("menu");
		Type("click PlayBTN", "wait 5", "click BackToMain_BTN");
		Assert.Equal("S_Back_M", Menus().Playing());
		Assert.Equal("Worlds", MainMenu.State);
		// State becomes Main only after S_Back_M has finished, and an idle loop is playing 0.1
		// seconds later.
		Type("wait 1", "click BackToMain_BTN", "wait 1");
		Assert.Equal("Main", MainMenu.State);
		Type("wait 0.1");
		Assert.StartsWith("MM_Loop", Menus().Playing());
	}

	[Fact]
	public void BackToWorldsHidesTheSeasonPagesAfterItsClip()
	{
		Load("menu");
		Type("click PlayBTN", "wait 5", "click BackToWorlds_BTN", "wait 1");
		Assert.Equal("L_Back_S", Menus().Playing());
		Assert.True(Host.Named("Spring").activeSelf);
		// The season pages stay active while L_Back_S plays, and all of them are hidden once it
		// ends, 2.1 seconds after the click.
		Type("wait 1.1");
		foreach (string season in new[] { "Spring", "Summer", "Autumn", "Winter" })
		{
			Assert.False(Host.Named(season).activeSelf);
		}
		Assert.Equal("Worlds", MainMenu.State);
	}
}
