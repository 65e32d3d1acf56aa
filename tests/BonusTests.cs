/*
 * Checks the time and tornado bonus buttons in the game scene. A click or a touch on a button
 * spends one bonus, earned ones before those bought in the shop. The tests read the counters, the
 * _Num labels, the button insets and the sounds printed, and call Printed before a click to drop
 * the load output.
 */
using UnityEngine;
using Xunit;

public class BonusTests : SceneTest
{
	static GUITexture Button(string name)
	{
		return Get<GUITexture>(name);
	}

	static string Count(string name)
	{
		GUIText label = Get<GUIText>(name + "_Num");
		return label.enabled ? label.text : "";
	}

	[Fact]
	public void TimeBonusIsScaledToTheScreenAndAClickSpendsAnEarnedOne()
	{
		Screen.width = 719;
		Screen.height = 450;
		Load("game");
		// At half the 1438 by 900 screen, the button's inset comes out at x 665 and width 45.
		Assert.Equal(665, Button("TimeBTN").pixelInset.x);
		Assert.Equal(45, Button("TimeBTN").pixelInset.width);
		Assert.Equal("1", Count("TimeBTN"));
		Printed();
		Type("click TimeBTN");
		Assert.Equal("sound: time bonus\n", Printed());
		Assert.Equal(0, GameControler.BonusTime);
		Assert.True(GameControler.TimeBonusShow);
		// The spending click shrinks the button to 0.02, and 0.3 seconds later it is back at 1.
		Assert.Equal(0.02f, Host.Named("TimeBTN").transform.localScale.x);
		Assert.Equal("", Count("TimeBTN"));
		Type("wait 0.3");
		Assert.Equal(1, Host.Named("TimeBTN").transform.localScale.x);
	}

	[Fact]
	public void TornadoBonusSetsTheTornadoAndIsRefusedInTurbo()
	{
		Load("game");
		Musmus.State = "turbo";
		Type("click TornadoBTN");
		Assert.Equal(1, GameControler.BonusTornado);
		Musmus.State = "run";
		Printed();
		Type("click TornadoBTN");
		Assert.Equal("sound: tornado\n", Printed());
		Assert.True(Player.Tornado);
		Assert.Equal(0, GameControler.BonusTornado);
	}

	[Fact]
	public void EarnedBonusesGoBeforeBoughtOnesWhichAreSaved()
	{
		PlayerPrefs.SetInt("TimeShop", 2);
		PlayerPrefs.SetInt("TornadoShop", 1);
		Load("game");
		// One earned bonus plus two bought gives 3. The first clicks take the earned ones and
		// leave both shop counts alone; the next clicks take one from each shop count.
		Assert.Equal("3", Count("TimeBTN"));
		Type("click TimeBTN", "click TornadoBTN");
		Assert.Equal(2, PlayerPrefs.GetInt("TimeShop"));
		Assert.Equal(1, PlayerPrefs.GetInt("TornadoShop"));
		Type("click TimeBTN", "click TornadoBTN");
		Assert.Equal(1, PlayerPrefs.GetInt("TimeShop"));
		Assert.Equal(0, PlayerPrefs.GetInt("TornadoShop"));
		Assert.Equal("1", Count("TimeBTN"));
		Assert.Equal("", Count("TornadoBTN"));
	}

	[Fact]
	public void ATouchThatBeginsOnTheButtonSpendsOne()
	{
		Load("game");
		Type("touch 10 10");
		Assert.Equal(1, GameControler.BonusTime);
		Rect time = Button("TimeBTN").ScreenRect();
		Type("touch " + (time.x + 10) + " " + (time.y + 10));
		Assert.Equal(0, GameControler.BonusTime);
		Assert.Equal(1, GameControler.BonusTornado);
	}

	[Fact]
	public void NothingIsSpentInAMenuOrWhenNoneIsLeft()
	{
		Load("game");
		GameControler.InMenu = true;
		// In a menu, clicks spend nothing. Once the single earned bonus is gone, a further click
		// plays no sound.
		Type("click TimeBTN", "click TornadoBTN");
		Assert.Equal(1, GameControler.BonusTime);
		Assert.Equal(1, GameControler.BonusTornado);
		GameControler.InMenu = false;
		Type("click TimeBTN", "click TimeBTN");
		Printed();
		Type("click TimeBTN", "wait 0.3");
		Assert.Equal("", Printed());
	}

	[Fact]
	public void AButtonWithNoEarnedBonusFadesAndIsParkedOutOfReach()
	{
		PlayerPrefs.SetInt("TimeShop", 1);
		Load("game");
		Type("click TimeBTN", "wait 0.2");
		// The button fades once the earned bonus is spent, even though one bought bonus remains.
		// Once it is parked at y -2000, a click no longer reaches it.
		Assert.InRange(Button("TimeBTN").color.a, 0.01f, 0.4f);
		Type("wait 0.4");
		Assert.Equal(-2000, Button("TimeBTN").pixelInset.y);
		Type("click TimeBTN");
		Assert.Equal(1, PlayerPrefs.GetInt("TimeShop"));
	}

	[Fact]
	public void TheTimeButtonStacksUnderTheVisibleTornadoAndFanButtons()
	{
		Load("game");
		// Each visible button above lowers the time button by 90 × 1.15 pixels and its _Num label
		// by 0.145. With both shown, y is 700 - 207 = 493 and the label is at 0.56. With the fan
		// hidden, they are 596.5 and 0.705. With the tornado spent too, they are 700 and 0.85.
		Assert.Equal(700 - 90 * 2 * 1.15f, Button("TimeBTN").pixelInset.y, 3);
		Assert.Equal(0.85f - 0.145f * 2, Host.Named("TimeBTN_Num").transform.position.y, 3);
		Button("FanBTN").color = new Color(1, 1, 1, 0);
		Type("wait 0.1");
		Assert.Equal(700 - 90 * 1.15f, Button("TimeBTN").pixelInset.y, 3);
		Assert.Equal(0.85f - 0.145f, Host.Named("TimeBTN_Num").transform.position.y, 3);
		Type("click TornadoBTN", "wait 1");
		Assert.Equal(700, Button("TimeBTN").pixelInset.y);
		Assert.Equal(0.85f, Host.Named("TimeBTN_Num").transform.position.y);
	}
}
