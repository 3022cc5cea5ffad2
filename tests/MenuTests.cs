/*
 * Walks through the menu scenes: the upgrade shop, the kept upgrade object, reset, the win screen
 * and what follows it, credits, tutorial, disclaimer, title, splash and cut scene. Most checks
 * read the printed screen, and the Level helper takes the name from the last "level:" line. A test
 * can thus tell whether a scene change has been asked for yet, and which one.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	static string Level()
	{
		string screen = Play.Screen.ToString();
		int at = screen.LastIndexOf("level: ");
		// Seven is the length of "level: "; with no such line yet the result is null.
		return at < 0 ? null : screen.Substring(at + 7).Split('\n')[0];
	}

	[Fact]
	public void UpgradeShopTurnsPagesAndBuysEachUpgradeOnce()
	{
		Play.Start("Upgrades");
		Text description = Play.Get<Text>("description");
		Assert.True(Play.Shown("Upgrade1") && Play.Shown("UpgradeButton"));
		Assert.Equal("Heal up to 10% more", description.text);
		Play.Run("click UpgradeManager.right");
		Assert.NotNull(GameObject.Find("LeftRightSound(Clone)"));
		Assert.True(Play.Shown("Upgrade2") && !Play.Shown("Upgrade1"));
		Assert.Equal("Restore more aura", description.text);
		Assert.Equal("2", Play.Get<Text>("page").text);
		// Pages wrap: left from page 2 goes to 1 and then to 6, and right from 6 goes back to 1.
		Play.Run("click UpgradeManager.left", "click UpgradeManager.left", "wait 0.1");
		Assert.Equal("6", Play.Get<Text>("page").text);
		Assert.True(Play.Shown("Upgrade6") && !Play.Shown("Upgrade2"));
		Assert.Equal("Overlimit 1% stronger", description.text);
		Play.Run("click UpgradeManager.right", "wait 0.1");
		Assert.Equal("1", Play.Get<Text>("page").text);

		Upgrade.U1 = true;
		Play.Run("click UpgradeManager.UpgradeAndGo", "click UpgradeManager.Main", "wait 4");
		Assert.True(Play.Shown("UpgradeButton"));
		Assert.Null(Level());
		// An upgrade already owned is not bought again: the button stays, no level follows within
		// four seconds, and its description turns green.
		Assert.Contains("description: Heal up to 10% more (green)", Play.LastScreen());

		Play.Run("click UpgradeManager.right", "click UpgradeManager.UpgradeAndGo");
		Assert.True(Upgrade.U2);
		Assert.False(Play.Shown("UpgradeButton"));
		Play.Run("wait 2.9");
		Assert.Null(Level());
		Play.Run("wait 0.2");
		// After a purchase the shop leaves for Loading_M between 3.02 and 3.12 seconds after the
		// click, and U2 is saved as 1.
		Assert.Equal("Loading_M", Level());
		Assert.Equal(1, PlayerPrefs.GetInt("U2"));
	}

	[Fact]
	public void UpgradeIsKeptAcrossLevelsAndSavedEachFrame()
	{
		Play.Start("DemoScene");
		GameObject kept = GameObject.Find("Upgrade_");
		Upgrade.U4 = true;
		Play.Run("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("U4"));
		Play.Get<EnemyAI>("Black").HP.value = 0;
		Play.Until(() => Play.Host.Scene == "Win", 5);
		Assert.Same(kept, GameObject.Find("Upgrade_"));
		// Upgrade_ survives the move to Win as the very same object, and no second copy appears.
		Assert.Single(Engine.Objects, go => go.name == "Upgrade_");
	}

	[Fact]
	public void ResetClearsSavesUpgradesAndTheKeptUpgrade()
	{
		Play.Start("Reset", () => { PlayerPrefs.SetInt("U1", 1); PlayerPrefs.SetInt("open3", 1); });
		Play.Run("wait 0.1");
		Assert.False(Upgrade.U1);
		Assert.Equal(0, PlayerPrefs.GetInt("U1"));
		Assert.Equal(0, PlayerPrefs.GetInt("open3"));
		// Reset clears the static flag and the keys saved before it started, and removes Upgrade_.
		Assert.Null(GameObject.Find("Upgrade_"));
	}

	[Fact]
	public void WinScreenCountsRoundsShowsTimeAndGoesOn()
	{
		Play.Start("DemoScene");
		Play.Run("wait 65");
		Play.Get<EnemyAI>("Black").HP.value = 10;
		Play.Run("click ButtonManager_.Attack1");
		Play.Until(() => Play.Host.Scene == "Win", 10);
		float rounds = WinScene.rnds;
		Assert.InRange(rounds, 1, 2);
		Text roundText = Play.Get<Text>("rounds");
		Play.Run("wait 1.1");
		Assert.Equal("0", roundText.text);
		// The count still reads 0 after 1.1 s, then reaches the number of rounds within another
		// half second, with one RoundSound spawned per round.
		Play.Until(() => roundText.text == rounds.ToString(), 0.5f);
		Assert.Equal(rounds, Engine.Objects.Count(go => go.name == "RoundSound(Clone)"));
		Play.Run("wait 1.4");
		Assert.Equal("", Play.Get<Text>("rank").text);
		Play.Run("wait 0.2");
		// The rank stays empty at first, then reads "1:", the whole part of WinScene.time and
		// "min".
		Assert.Equal("1:" + (int)WinScene.time + " min", Play.Get<Text>("rank").text);
		Assert.InRange(WinScene.time, 6, 10);
		Assert.NotNull(GameObject.Find("RankSound(Clone)"));
		Assert.Contains("continue plays ContinueAnim", Play.LastScreen());

		Play.Run("click WinScene.rdy");
		Assert.NotNull(GameObject.Find("ButtonSound(Clone)"));
		Play.Run("wait 0.5");
		Assert.Contains("movie: DemoScene.mp4", Play.Screen.ToString());
		Assert.Equal("Loading_0", Level());
		// rdy shows the level's movie, goes on to Loading_0 and saves C1 as 1.
		Assert.Equal(1, PlayerPrefs.GetInt("C1"));
	}

	[Theory]
	[InlineData("DemoScene", 0, false, false, "Loading_0")]
	[InlineData("DemoScene", 0, true, false, "Loading_M")]
	[InlineData("DemoScene", 2, false, false, "Loading_M")]
	[InlineData("Level_2", 0, false, false, "Loading_0")]
	[InlineData("Level_2", 3, false, false, "Loading_M")]
	[InlineData("Level_3", 4, false, false, "Loading_M")]
	[InlineData("Level_4", 5, false, false, "Loading_M")]
	[InlineData("Level_5", 6, false, false, "Loading_M")]
	[InlineData("Level_5", 5, false, false, "Loading_0")]
	[InlineData("Level_7", 0, false, false, "Loading_M")]
	[InlineData("Level_7", 0, false, true, "CutScene8_1")]
	public void AfterALevelTheNextLevelFollowsWhatIsOpen(string won, int open, bool c1, bool textScene, string next)
	{
		// C1 is saved from AfterCut.C1 each frame.
		Play.Start("Win", () => AfterCut.C1 = c1);
		// At most one of open2 to open6 is set; open 0 sets none.
		MenuButtons.open2 = open == 2;
		MenuButtons.open3 = open == 3;
		MenuButtons.open4 = open == 4;
		MenuButtons.open5 = open == 5;
		MenuButtons.open6 = open == 6;
		AfterCut afterCut = Play.Get<AfterCut>("Main Camera");
		afterCut.SceneName = won;
		afterCut.TextScene = textScene;
		Play.Run("click WinScene.rdy", "wait 0.1");
		Assert.Null(Level());
		Play.Run("wait 0.2");
		// The next scene comes between 0.12 and 0.32 s after rdy. In these rows, C1 or the level
		// after the won one being open leads to Loading_M, otherwise to Loading_0: Level_5 with
		// open6 goes to Loading_M, with open5 to Loading_0. Level_7 goes to CutScene8_1 only with
		// TextScene set.
		Assert.Equal(next, Level());
	}

	[Fact]
	public void CreditsFollowTheSlider()
	{
		Play.Start("Credits");
		Transform credits = Play.Get<Text>("credits").transform;
		// The credits start at y -600, the slider's minimum.
		Assert.Equal(new Vector3(400, -600, 0), credits.position);
		Play.Run("slide Slider 120");
		// Moved away from its scene position, the text is printed with "at" and its current place.
		Assert.Contains("credits: Dragon Ball battle game at (400, 120, 0)", Play.LastScreen());
		Play.Run("slide Slider -30");
		Assert.Equal(new Vector3(400, -30, 0), credits.position);
	}

	[Fact]
	public void TutorialPagesWrapAround()
	{
		Play.Start("Tutorial");
		Assert.Equal("1/7", Play.Get<Text>("page").text);
		Play.Run("click switcher.right");
		Assert.NotNull(GameObject.Find("ButtonSound(Clone)"));
		Assert.True(Play.Shown("Tutorial2") && !Play.Shown("Tutorial1"));
		Assert.Equal("2/7", Play.Get<Text>("page").text);
		Play.Run("click switcher.left", "click switcher.left", "wait 0.1");
		Assert.Equal("7/7", Play.Get<Text>("page").text);
		Assert.True(Play.Shown("Tutorial7"));
		// Exactly one Tutorial object sits at the canvas position.
		Assert.Single(Engine.Objects, go => go.name.StartsWith("Tutorial") && Play.Shown(go.name));
		Play.Run("click switcher.right", "wait 0.1");
		Assert.Equal("1/7", Play.Get<Text>("page").text);
	}

	[Fact]
	public void DisclaimerShowsItsTextsInTurnThenGoesOn()
	{
		Play.Start("Disclaimer");
		Assert.True(Play.Get<Text>("Text1").enabled);
		Assert.False(Play.Get<Text>("Text2").enabled || Play.Get<Text>("Text3").enabled);
		Play.Run("click Disclaimer.skip");
		Assert.True(Play.Get<Text>("Text2").enabled);
		Assert.False(Play.Get<Text>("Text1").enabled);
		Assert.NotNull(GameObject.Find("ButtonSound(Clone)"));
		Play.Run("click Disclaimer.skip");
		Assert.True(Play.Get<Text>("Text3").enabled);
		Assert.Null(Level());
		Play.Run("click Disclaimer.skip");
		// The third skip leaves for EltatoLogo.
		Assert.Equal("EltatoLogo", Level());
	}

	[Fact]
	public void TitlePressesChangeThePictureThenFade()
	{
		Play.Start("Title");
		SpriteRenderer picture = Play.Get<SpriteRenderer>("1");
		Play.Run("click PressME.p");
		Assert.NotNull(GameObject.Find("ButtonSound(Clone)"));
		Assert.Equal("pic1", picture.sprite.name);
		Play.Run("click PressME.p");
		// The first press leaves pic1, the second shows pic3, and the third starts the fade.
		Assert.Equal("pic3", picture.sprite.name);
		Assert.False(MenuButtons.fade);
		Play.Run("click PressME.p");
		Assert.True(MenuButtons.fade);
	}

	[Fact]
	public void SplashGoesToTheMenuAfterThreeSecondsOrAtOnce()
	{
		Host host = Play.Start("Splash");
		Play.Run("wait 2.9");
		Assert.Null(Level());
		Play.Run("wait 0.2");
		Assert.Equal("Menu", Level());
		// Scenes has no Menu, so reaching it stops the host.
		Assert.True(host.Stopped);

		Play.Start("Splash");
		Play.Run("click TestButoon.Game");
		// Game goes to Menu at once, without the three seconds.
		Assert.Equal("Menu", Level());
	}

	[Fact]
	public void CutSceneControlsAndEffects()
	{
		Play.Start("CutScene");
		Assert.Contains("spawned: BlackArrives(Clone)\n", Play.LastScreen());
		Play.Run("wait 1.1");
		Assert.Contains("spawned: Slash(Clone)\n", Play.LastScreen());
		Play.Get<ExplosionSpawn>("ExplosionSpawn").spawn = true;
		Play.Run("wait 0.1");
		Assert.Contains("spawned: Slash(Clone), Explosion(Clone)\n", Play.LastScreen());
		Play.Run("wait 0.9");
		Assert.Contains("spawned: Explosion(Clone), KiExplosion(Clone)\n", Play.LastScreen());
		Play.Run("wait 1");
		// Spawns come and go: the explosion shows 0.1 s after spawn is set, KiExplosion joins as
		// Slash goes, then only Slash remains.
		Assert.Contains("spawned: Slash(Clone)\n", Play.LastScreen());
		Assert.Null(GameObject.Find("Smoke"));
		Assert.DoesNotContain("plays", Play.LastScreen());
		Play.Run("wait 5");
		Assert.Contains("Trunks plays TrunksVanish", Play.LastScreen());
		// The vanish is asked for once: when it has played through, it is not started again.
		Play.Get<Animator>("Trunks").Play("Empty");
		Play.Run("wait 1");
		Assert.Contains("Trunks plays Empty", Play.LastScreen());
		Play.Run("wait 22");
		// Left alone, the cut scene moves to CutScene2 within about 31 s of waiting.
		Assert.Equal("CutScene2", Level());

		Play.Start("CutScene");
		Play.Run("click Skip.skip", "wait 0.1");
		Assert.Null(Level());
		Play.Run("wait 0.1");
		// Skip leads to Loading_0 between 0.12 and 0.22 s after the click.
		Assert.Equal("Loading_0", Level());
	}
}
