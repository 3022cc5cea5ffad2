/*
 * Plays whole battles through the host and checks the turn cycle, what each move costs, the
 * overlimit gauge, winning, losing, changes of fighter in a team, the speed slider, the pause menu
 * and upgrades. Each test starts a scene with Play.Start, drives it with host commands or by
 * setting sliders and fields on the game objects, then reads results back from those objects and
 * from the printed screen. Setting a slider before a move is how a test reaches an edge such as a
 * full gauge or a single hit point.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests
{
	[Fact]
	public void TurnCycle()
	{
		Play.Start("DemoScene");
		ButtonManager_ buttons = Play.Get<ButtonManager_>("ButtonManager_");
		Assert.True(buttons.myround);
		Assert.Contains("rCounterT: 1\n", Play.LastScreen());
		Assert.True(Play.Shown("SkillMenu"));
		// Opening the attack list swaps SkillMenu out for Attacks at the canvas position.
		Play.Run("click ButtonManager_.Atk");
		Assert.True(Play.Shown("Attacks"));
		Assert.False(Play.Shown("SkillMenu"));

		Play.Run("click ButtonManager_.Attack1");
		Assert.False(Play.Shown("Attacks"));
		Slider enemyHP = Play.Bar("EnemyHP");
		Play.Until(() => enemyHP.value < 1500);
		float dealt = 1500 - enemyHP.value;
		// A first Attack1 takes 50 to 52 from the enemy's 1500, and that same number is written
		// into the enemy's damage text.
		Assert.InRange(dealt, 50, 52);
		Assert.Equal(dealt.ToString(), Play.Get<Text>("dmgText_Enemy").text);
		Assert.True(Play.Get<Text>("dmgText_Enemy").enabled);

		Play.Until(() => !buttons.myround);
		float round = Play.Round();
		// A click during the enemy's turn is refused: allowATK1 stays false, and the check below
		// finds enemy health still at 1500 minus the first hit.
		Play.Run("click ButtonManager_.Attack1");
		Assert.False(Play.Get<Player>("Trunks").allowATK1);

		Slider hp = Play.Bar("Trunks HP");
		Play.Until(() => hp.value < 1000);
		Assert.Equal((1000 - hp.value).ToString(), Play.Get<Text>("dmgText_Player").text);
		Assert.Equal(1500 - dealt, enemyHP.value);
		Play.Until(() => buttons.myround && Play.Shown("SkillMenu"));
		// The counter rises by two between the start of the enemy's turn and the menu's return,
		// and its text shows the same number.
		Assert.Equal(round + 2, Play.Round());
		Assert.Equal(Play.Round().ToString(), Play.Get<Text>("rCounterT").text);
		Play.NoFaults();
	}

	[Fact]
	public void MovesWithoutTheirCostAreRefused()
	{
		Play.Start("DemoScene");
		ButtonManager_ buttons = Play.Get<ButtonManager_>("ButtonManager_");
		Player trunks = Play.Get<Player>("Trunks");
		trunks.AuraSlider.value = 40;
		trunks.OverlimitSlider.value = 20;
		trunks.Special1_remains = 0;
		// With 40 aura, 20 overlimit and no Special1 uses left, all five moves are refused while
		// the click sound still spawns; ten seconds on, round, gauges and enemy health are
		// unchanged.
		Play.Run("click ButtonManager_.Skill1", "click ButtonManager_.Skill2", "click ButtonManager_.Special1", "click ButtonManager_.Special2", "click ButtonManager_.Overlimit1");
		Assert.NotNull(GameObject.Find("ButtonSound(Clone)"));
		Play.Run("wait 10");
		Assert.Equal(1, Play.Round());
		Assert.True(buttons.myround);
		Assert.False(buttons.roundEnd);
		Assert.Equal(40, trunks.AuraSlider.value);
		Assert.Equal(20, trunks.OverlimitSlider.value);
		Assert.Equal(1500, Play.Bar("EnemyHP").value);

		trunks.Special1_remains = 1;
		Play.Move("click ButtonManager_.Special1");
		// With one use back Special1 goes through, but health already at 1000 cannot rise past the
		// slider's maximum.
		Assert.Equal(1000, trunks.hpSlider.value);
	}

	[Fact]
	public void OverlimitGaugeRisesWithEachHitAndShowsAtExactly100()
	{
		Play.Start("DemoScene");
		Player trunks = Play.Get<Player>("Trunks");
		Play.Move("click ButtonManager_.Attack1");
		Play.EnemyTurn();
		// From zero, one Attack1 and the enemy's answer raise the gauge by 5 to 11.
		Assert.InRange(trunks.OverlimitSlider.value, 5, 11);
		Assert.False(Play.Get<SpriteRenderer>("OverAura").enabled);

		trunks.OverlimitSlider.value = 95;
		Play.Move("click ButtonManager_.Attack1");
		Play.EnemyTurn();
		// From 95 the same pair lands on exactly 100, and only then do the aura and the lightning
		// show.
		Assert.Equal(100, trunks.OverlimitSlider.value);
		Assert.True(Play.Get<SpriteRenderer>("OverAura").enabled);
		Assert.True(Play.Get<SpriteRenderer>("OverLightening").enabled);
		Assert.True(Play.Get<AudioSource>("OverLightening").enabled);
	}

	[Theory]
	[InlineData("DemoScene", "Black", 1)]
	[InlineData("Level_2", "SSJ2Goku", 2)]
	[InlineData("Level_3", "Black", 3)]
	[InlineData("Level_6", "MergedZamasu", 6)]
	public void WinUnlocksTheLevelAndGoesOn(string level, string enemy, int opens)
	{
		Play.Start(level);
		// With 10 health left, one Attack1 of 50 or more ends the fight.
		Play.Get<EnemyAI>(enemy).HP.value = 10;
		Play.Run("click ButtonManager_.Attack1");
		Play.Until(() => Play.Host.Scene == "Win", 30);
		bool[] open = { MenuButtons.open1, MenuButtons.open2, MenuButtons.open3, MenuButtons.open4, MenuButtons.open5, MenuButtons.open6 };
		for (int n = 1; n <= 6; n++)
		{
			// Only the flag for the won level is set, both in MenuButtons and as open1 to open6 in
			// PlayerPrefs: DemoScene opens 1, Level_6 opens 6.
			Assert.Equal(n == opens, open[n - 1]);
			Assert.Equal(n == opens ? 1 : 0, PlayerPrefs.GetInt("open" + n));
		}
		Assert.Contains("level: Win", Play.Screen.ToString());
	}

	[Fact]
	public void LoneFighterFallsAndTheLevelReloads()
	{
		Play.Start("DemoScene");
		// One hit point makes the enemy's answer fatal.
		Play.Get<Player>("Trunks").hpSlider.value = 1;
		Play.Move("click ButtonManager_.Attack1");
		Play.Until(() => Play.Get<Animator>("Trunks").state == "TrunksDead", 30);
		Play.Run("wait 1.9");
		Assert.DoesNotContain("level:", Play.Screen.ToString());
		Play.Run("wait 0.2");
		// The reload comes between 1.9 and 2.1 seconds after the death animation starts, and the
		// rebuilt scene has full health again.
		Assert.Contains("level: DemoScene", Play.Screen.ToString());
		Assert.Equal(1000, Play.Bar("Trunks HP").value);
	}

	[Fact]
	public void FallenTeamMateVanishesAndTheNextTakesOverUntilAllAreDown()
	{
		Play.Start("Level_5");
		ButtonManager_ buttons = Play.Get<ButtonManager_>("ButtonManager_");
		Play.Get<Player>("TrunksRage").hpSlider.value = 700;
		Play.Get<Player>("GokuBlue").hpSlider.value = 0;
		Slider next = Play.Bar("TrunksRage HP");
		float before = next.value;
		// before keeps the next fighter's health from the last frame before p1Dead turns true.
		Play.Until(() => { bool dead = buttons.p1Dead; if (!dead) before = next.value; return dead; }, 30);
		Play.Run("wait 0.02");
		// One frame later the next fighter has 200 more: from 700 it reaches 900.
		Assert.Equal(before + 200, next.value);
		Play.Until(() => buttons.char_1 == "TrunksRage", 5);
		Assert.False(Play.Get<SpriteRenderer>("GokuBlue").enabled);
		// Once played through, the fallen fighter's death is not played again.
		Play.Run("wait 2");
		Play.Get<Animator>("GokuBlue").Play("Empty");
		Play.Run("wait 2.5");
		Assert.Equal("Empty", Play.Get<Animator>("GokuBlue").state);

		Play.Get<Player>("TrunksRage").hpSlider.value = 0;
		Play.Until(() => buttons.p2Dead, 30);
		Play.Until(() => buttons.char_1 == "VegetaBlue", 5);
		// While one fighter still stands the level is not reloaded; only the last fall brings
		// Level_5 back.
		Assert.DoesNotContain("level:", Play.Screen.ToString());
		Play.Get<Player>("VegetaBlue").hpSlider.value = 0;
		Play.Until(() => Play.Screen.ToString().Contains("level: Level_5"), 30);
	}

	[Fact]
	public void SpeedSliderSpeedsUpPlayWhileTheClockKeepsRealTime()
	{
		Play.Start("DemoScene");
		Play.Run("slide Slider 3");
		Assert.Equal(3, Time.timeScale);
		Play.Run("wait 9");
		// At three times speed, nine seconds of waiting still count as about nine on the clock,
		// not 27.
		Assert.InRange(WinScene.time, 8.5f, 9.5f);
		Play.Move("click ButtonManager_.Attack1");
		Play.EnemyTurn();
		Assert.Equal(Play.Round(), WinScene.rnds);

		Play.Run("slide Slider 2");
		float time = WinScene.time;
		Play.Run("wait 10");
		Assert.InRange(WinScene.time - time, 9.5f, 10.5f);

		Play.Start("DemoScene");
		Play.Run("slide Slider 3");
		float round = Play.Round();
		Play.Run("click ButtonManager_.Attack1", "wait 1.5");
		// At speed 3, an attack plus 1.5 seconds is enough for the round counter to move once.
		Assert.Equal(round + 1, Play.Round());
	}

	[Fact]
	public void EscapePausesAndThePauseMenuResumesLeavesOrQuits()
	{
		Host host = Play.Start("DemoScene");
		Play.Run("key Escape");
		Assert.True(Play.Shown("PauseMenu"));
		Assert.NotNull(GameObject.Find("ButtonSound(Clone)"));
		Play.Run("click EscapeScript.Resume");
		Assert.False(Play.Shown("PauseMenu"));
		// Menu has not left after 0.42 s (the click frame plus 0.4) but has by 0.62 s.
		Play.Run("click EscapeScript.Menu", "wait 0.4");
		Assert.DoesNotContain("level:", Play.Screen.ToString());
		Play.Run("wait 0.2");
		Assert.Contains("level: Loading_M", Play.Screen.ToString());

		host = Play.Start("DemoScene");
		Play.Run("click EscapeScript.Quit");
		// Quit stops the host, which prints "quit".
		Assert.True(host.Stopped);
		Assert.Contains("quit", Play.Screen.ToString());
	}

	[Fact]
	public void UpgradesStrengthenTheFighter()
	{
		// U1 to U6 are set to 1 in PlayerPrefs before the scene starts.
		Play.Start("DemoScene", () => { for (int n = 1; n <= 6; n++) PlayerPrefs.SetInt("U" + n, 1); });
		Player trunks = Play.Get<Player>("Trunks");
		// Upgraded, Special1 has 7 uses, one more than the plain 6, and overlimit damage reads
		// 303.
		Assert.Equal(7, trunks.Special1_remains);
		Assert.Equal(303, trunks.OverlimitDMG_Damage);

		trunks.AuraSlider.value = 100;
		float before = Play.EnemyHealth();
		Play.Move("click ButtonManager_.Attack1");
		// Upgraded Attack1 deals 50 to 58, where the plain one deals 50 to 52.
		Assert.InRange(before - Play.EnemyHealth(), 50, 58);
		Assert.InRange(trunks.AuraSlider.value, 110, 125);
		Play.EnemyTurn();

		trunks.hpSlider.value = 100;
		Play.Move("click ButtonManager_.Special1");
		// From 100 health the upgraded Special1 reaches 600 to 700, against a flat 500 gain
		// without upgrades.
		Assert.InRange(trunks.hpSlider.value, 600, 700);
		Play.EnemyTurn();

		trunks.AuraSlider.value = 0;
		trunks.OverlimitSlider.value = 30;
		Play.Move("click ButtonManager_.Special2");
		// Upgraded Special2 restores 60 to 111 aura, against a flat 60 without upgrades.
		Assert.InRange(trunks.AuraSlider.value, 60, 111);
	}
}
