/*
 * Checks the host from outside: what its screens show after an exchange of blows, how it answers
 * commands it cannot run, whether saved settings last between separate game processes, and that
 * each scene loads and prints a known line.
 */
using System;
using System.Diagnostics;
using System.IO;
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
		// The first printed DemoScene screen, cut off where the second begins, shows SkillMenu.
		Assert.Contains("shown: SkillMenu", screen.Substring(first, screen.IndexOf("-- DemoScene", first + 1) - first));
		// 1500 less 50 to 52 prints as 1448 to 1450.
		Assert.Matches(@"EnemyHP: 14(4[89]|50)/1500", last);
		Assert.Matches(@"Trunks HP: (9\d\d)/1000", last);
		Assert.Contains("rCounterT: 3", last);
	}

	[Fact]
	public void MistypedCommandsAreAnsweredAndTheGameGoesOn()
	{
		Play.Start("DemoScene");
		Assert.Contains("ATKText: Attack\n", Play.LastScreen());
		Play.Run("slide Nothing 3", "key Space", "click Foo.bar", "click ButtonManager_.Attack1", "wait 5");
		// The slide and key errors return before printing, so their lines sit together; the click
		// error is followed by a screen, because Run prints after Click returns.
		Assert.Contains("nothing to slide: Nothing\nno such key: Space\nnothing to click: Foo.bar\n", Play.Screen.ToString());
		Assert.Contains("EnemyHP: 14", Play.LastScreen());
	}

	// A run of the built host in a process of its own, as a player starts the game anew.
	static string RunGame(string scene, string input = "")
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll") + " " + scene) { RedirectStandardInput = true, RedirectStandardOutput = true };
		using (Process game = Process.Start(start))
		{
			game.StandardInput.Write(input);
			// Closing input makes the game's ReadLine return null, which ends its command loop so
			// it saves settings and exits.
			game.StandardInput.Close();
			// All output is read before WaitForExit, so the game cannot stall on a full output
			// pipe.
			string screen = game.StandardOutput.ReadToEnd();
			game.WaitForExit();
			return screen;
		}
	}

	[Fact]
	public void SavedSettingsLastFromOneRunToTheNextUntilReset()
	{
		RunGame("Reset");
		// Two pages right and UpgradeAndGo buy the third page's upgrade; a later process shows
		// Heal 7x, and after Reset Heal 6x again.
		RunGame("Upgrades", "click UpgradeManager.right\nclick UpgradeManager.right\nclick UpgradeManager.UpgradeAndGo\nwait 3.5\n");
		Assert.Contains("SPC1Text: Heal 7x", RunGame("DemoScene"));
		RunGame("Reset");
		Assert.Contains("SPC1Text: Heal 6x", RunGame("DemoScene"));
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
