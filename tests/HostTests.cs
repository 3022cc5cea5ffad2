using Xunit;

public class HostTests
{
	[Fact]
	public void AttackThenEnemyAnswerShowOnScreen()
	{
		Play.Start("DemoScene");
		Play.Run("click ButtonManager_.Atk", "click ButtonManager_.Attack1", "wait 20");
		string screen = Play.Screen.ToString();
		string last = screen.Substring(screen.LastIndexOf("-- DemoScene"));
		int first = screen.IndexOf("-- DemoScene");
		Assert.Contains("shown: SkillMenu", screen.Substring(first, screen.IndexOf("-- DemoScene", first + 1) - first));
		Assert.Matches(@"EnemyHP: 14(4[89]|50)/1500", last);
		Assert.Matches(@"Trunks HP: (9\d\d)/1000", last);
		Assert.Contains("rCounterT: 4", last);
	}

	[Theory]
	[InlineData("DemoScene", "Trunks HP: 1000/1000")]
	[InlineData("Level_2", "VegetaBlue HP: 1000/1000")]
	[InlineData("Level_3", "TrunksRage HP: 1000/1000")]
	[InlineData("Level_4", "SB2Text: 1000")]
	[InlineData("Level_5", "EnemyHPe2: 1500/1500")]
	[InlineData("Level_6", "SB3Text: 1000")]
	[InlineData("Level_7", "Vegito HP: 1000/1000")]
	[InlineData("Win", "rounds: 0")]
	[InlineData("Upgrades", "page: 1")]
	[InlineData("Reset", "-- Reset")]
	[InlineData("Credits", "Slider: -600/600")]
	[InlineData("Tutorial", "shown: Tutorial1")]
	[InlineData("Disclaimer", "Text1: This is a fan game.")]
	[InlineData("Title", "1: [pic1]")]
	[InlineData("Splash", "-- Splash")]
	[InlineData("CutScene", "-- CutScene")]
	public void EverySceneLoadsAndPrintsItsScreen(string scene, string line)
	{
		Play.Start(scene);
		Play.Run("wait 1");
		Assert.Contains(line, Play.Screen.ToString());
		Play.NoFaults();
	}
}
