/*
 * Checks that each slide button moves the camera to its place and back, and that a second click
 * while the camera moves is ignored, so Shop lands at -20.
 */
using Xunit;

public class SlidesTests : SceneTest
{
	[Fact]
	public void EachSlideMovesTheCameraAndOnlyOneRunsAtATime()
	{
		Load("slides");
		Type("click Shop", "click SurvivalBTN2", "wait 1");
		Assert.Equal(-20, Camera().x, 0);
		Assert.False(Shop.CamInMove);
		Type("click MainMenuHelp", "wait 1");
		Assert.Equal(-12, Camera().y, 0);
		Type("click HelpBackMain", "wait 1");
		Assert.Equal(0, Camera().y, 0);
		Type("click SurvivalBTN2", "wait 1");
		Assert.Equal(20, Camera().x, 0);
		Type("click SurvivalBackBTN", "wait 1");
		Assert.Equal(0, Camera().x, 0);
	}
}
