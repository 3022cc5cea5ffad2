/*
 * Integration tests of team play: switching fighters, healing of fighters off the field, the
 * shared team overlimit and the two-enemy field. Each test starts a level from a clean run through
 * Play.Start, then drives the host with clicks and waits. Play.Move returns once the round counter
 * has gone up by one, and Play.EnemyTurn once the skill menu is back, so the checks between them
 * see a finished turn. State is read straight from scene objects: fields, sliders, sprites and
 * animator states.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TeamTests
{
	[Fact]
	public void SwitchingFighterCostsTheTurnAndMovesButtonsAndBars()
	{
		Play.Start("Level_4");
		ButtonManager_ buttons = Play.Get<ButtonManager_>("ButtonManager_");
		Assert.True(Play.Shown("P2") && !Play.Shown("P1"));
		Assert.True(Play.Shown("bars") && !Play.Shown("barsP2"));
		// Health is set below full so the regain after the enemy turn can be seen.
		Play.Get<Player>("GokuBlue").hpSlider.value = 500;
		// The wait gives the label time to show the new value before it is read.
		Play.Run("wait 2.5");
		Assert.Equal("500", Play.Get<Text>("SB1Text").text);

		float enemies = Play.EnemyHealth();
		Play.Move("click ButtonManager_.BecomeP2");
		Assert.Equal("SSJTrunks", buttons.char_1);
		Assert.EndsWith("Vanish", Play.Get<Animator>("GokuBlue").state);
		Assert.False(Play.Get<SpriteRenderer>("GokuBlue").enabled);
		Assert.True(Play.Get<SpriteRenderer>("SSJTrunks").enabled);
		// Switching costs the move but deals no damage.
		Assert.Equal(enemies, Play.EnemyHealth());
		Play.EnemyTurn();
		Assert.True(Play.Shown("P1") && !Play.Shown("P2"));
		Assert.True(Play.Shown("barsP2") && !Play.Shown("bars"));
		// GokuBlue, now off the field, regains 50 during the enemy turn: 500 + 50 = 550.
		Assert.Equal(550, Play.Get<Player>("GokuBlue").hpSlider.value);
		Assert.True(Play.Get<Text>("Potrait1_Text").enabled);
	}

	[Fact]
	public void FightersOffTheFieldRegainHealthOrShowMaxHP()
	{
		Play.Start("Level_6");
		// At the start no portrait label is shown.
		Assert.False(Play.Get<Text>("Potrait2_Text").enabled || Play.Get<Text>("Potrait3_Text").enabled);
		Play.Get<Player>("TrunksRage").hpSlider.value = 500;
		Play.Move("click ButtonManager_.Attack1");
		Play.EnemyTurn();
		Assert.Equal(550, Play.Get<Player>("TrunksRage").hpSlider.value);
		Assert.Equal("+50", Play.Get<Text>("Potrait2_Text").text);
		Assert.True(Play.Get<Text>("Potrait2_Text").enabled);
		// The third fighter is already at full health, so it shows this text instead of a gain.
		Assert.Equal("Max HP", Play.Get<Text>("Potrait3_Text").text);

		Play.Move("click ButtonManager_.BecomeP3");
		// Player three comes in with his own vanish, not player one's.
		Assert.DoesNotContain("plays GokuBlueVanish", Play.LastScreen());
		Play.EnemyTurn();
		Assert.Equal("VegetaBlue", Play.Get<ButtonManager_>("ButtonManager_").char_1);
		Assert.True(Play.Shown("barsP3") && Play.Shown("P1") && Play.Shown("P2") && !Play.Shown("P3"));
		Play.Move("click ButtonManager_.BecomeP1");
		Play.EnemyTurn();
		Assert.Equal("GokuBlue", Play.Get<ButtonManager_>("ButtonManager_").char_1);
		Assert.True(Play.Shown("bars") && !Play.Shown("barsP3"));
	}

	[Fact]
	public void TeamOverlimitNeedsBothGaugesAndSpendsThem()
	{
		Play.Start("Level_5");
		Play.Move("click ButtonManager_.BecomeP2");
		Play.EnemyTurn();
		Player rage = Play.Get<Player>("TrunksRage");
		Player vegeta = Play.Get<Player>("VegetaBlue");
		rage.OverlimitSlider.value = 100;
		vegeta.OverlimitSlider.value = 40;
		// With VegetaBlue at 40 the click does nothing: neither gauge changes, so the move needs
		// both gauges.
		Play.Run("click ButtonManager_.Overlimit2", "wait 1");
		Assert.Equal(100, rage.OverlimitSlider.value);
		Assert.Equal(40, vegeta.OverlimitSlider.value);

		vegeta.OverlimitSlider.value = 60;
		float before = Play.EnemyHealth();
		Play.Run("click ButtonManager_.Overlimit2");
		// At 60 the click takes 50 from VegetaBlue: 60 - 50 = 10.
		Assert.Equal(10, vegeta.OverlimitSlider.value);
		// Waits up to one game second for the move's animation; the short wait that follows lets
		// the turn pass.
		Play.Until(() => Play.Get<Animator>("TrunksRage").state == "VTOverlimit1", 1);
		Play.Move("wait 0.02");
		Assert.Equal(0, rage.OverlimitSlider.value);
		// The damage is checked as a range, not a single figure.
		Assert.InRange(before - Play.EnemyHealth(), 450, 472);
		Play.NoFaults();
	}

	[Fact]
	public void OnlyTheEnemyInTheFieldActsAndIsHit()
	{
		Play.Start("Level_4");
		EnemyManager manager = Play.Get<EnemyManager>("Enemys");
		Assert.Equal("BlackRose", manager.inField);
		Assert.True(Play.Shown("EnemyHP") && !Play.Shown("EnemyHPe2"));
		Play.Move("click ButtonManager_.Attack1");
		Play.EnemyTurn();
		Assert.True(Play.Bar("EnemyHP").value < 1500);
		Assert.Equal(1500, Play.Bar("EnemyHPe2").value);
		// The enemy outside the field has not had a turn.
		Assert.False(Play.Get<EnemyAI>("Zamasu").myround);

		// The roll of 10 (one in ten) may have switched them already.
		string first = manager.inField;
		string second = first == "BlackRose" ? "Zamasu" : "BlackRose";
		// The switch is forced from whichever enemy is in the field now.
		Play.Get<EnemyAI>(first).Switch();
		Play.Run("wait 0.5");
		Assert.Equal(second, manager.inField);
		// Each enemy has its own bar: EnemyHP for BlackRose, EnemyHPe2 for Zamasu.
		string bar = second == "Zamasu" ? "EnemyHPe2" : "EnemyHP";
		Assert.True(Play.Shown(bar));
		Assert.False(Play.Get<SpriteRenderer>(first).enabled);
		Assert.True(Play.Get<SpriteRenderer>(second).enabled);
		float before = Play.Bar(bar).value;
		Play.Move("click ButtonManager_.Attack1");
		Assert.True(Play.Bar(bar).value < before);
	}

	[Theory]
	[InlineData("Level_4", "CutScene8")]
	[InlineData("Level_5", "CutScene10")]
	public void WhenOneEnemyFallsThePartnerTakesTheFieldThenTheLevelIsWon(string level, string next)
	{
		Play.Start(level);
		EnemyManager manager = Play.Get<EnemyManager>("Enemys");
		Play.Get<EnemyAI>("BlackRose").HP.value = 0;
		Play.Until(() => manager.p1Dead, 5);
		Play.Run("wait 0.1");
		Assert.Equal("Zamasu", manager.inField);
		Assert.True(Play.Shown("EnemyHPe2") && !Play.Shown("EnemyHP"));
		// No level change is printed while the partner still stands.
		Assert.DoesNotContain("level:", Play.Screen.ToString());

		Play.Get<EnemyAI>("Zamasu").HP.value = 0;
		// The level ends when the host stops, within 10 game seconds.
		Play.Until(() => Play.Host.Stopped, 10);
		Assert.Contains("level: " + next, Play.Screen.ToString());
		// The enemy that fell first has vanished, and its death is not played again.
		Assert.Contains("BlackRose plays BlackRoseVanish", Play.LastScreen());
		bool open = level == "Level_4" ? MenuButtons.open4 : MenuButtons.open5;
		Assert.True(open);
		// The unlock is also stored in PlayerPrefs as 1 under open4 or open5.
		Assert.Equal(1, PlayerPrefs.GetInt(level == "Level_4" ? "open4" : "open5"));
	}
}
