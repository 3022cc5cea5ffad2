/*
 * Plays each move of each fighter in turn and checks its damage, its cost and the enemy's turn
 * that follows, then checks that multi-hit skills show every hit.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class FighterTests
{
	[Theory]
	[InlineData("DemoScene", "Trunks", false)]
	[InlineData("Level_4", "SSJTrunks", true)]
	[InlineData("Level_3", "TrunksRage", false)]
	[InlineData("Level_4", "GokuBlue", false)]
	[InlineData("Level_2", "VegetaBlue", false)]
	[InlineData("Level_7", "Vegito", false)]
	public void EveryMoveRunsToItsEndAndHandsTheTurnOn(string level, string fighter, bool second)
	{
		Play.Start(level);
		if (second)
		{
			Play.Move("click ButtonManager_.BecomeP2");
			Play.EnemyTurn();
		}
		Player player = Play.Get<Player>(fighter);
		Assert.Equal(fighter, Play.Get<ButtonManager_>("ButtonManager_").char_1);

		float before = Play.EnemyHealth();
		Play.Move("click ButtonManager_.Attack1");
		Assert.InRange(before - Play.EnemyHealth(), 50, 52);
		Play.EnemyTurn();

		before = Play.EnemyHealth();
		Play.Move("click ButtonManager_.Skill1");
		Assert.InRange(before - Play.EnemyHealth(), 100, 105);
		Assert.Equal(200, player.AuraSlider.value);
		Play.EnemyTurn();

		before = Play.EnemyHealth();
		Play.Move("click ButtonManager_.Skill2");
		Assert.InRange(before - Play.EnemyHealth(), 160, 168);
		// Skill1 leaves 200 aura, and Skill2 costs 100 of it.
		Assert.Equal(100, player.AuraSlider.value);
		Play.EnemyTurn();

		player.hpSlider.value = 300;
		Play.Move("click ButtonManager_.Special1");
		Assert.Equal(800, player.hpSlider.value);
		// Special1 heals 500, from 300 to 800, and uses one of its 6 uses.
		Assert.Equal(5, player.Special1_remains);
		Play.EnemyTurn();

		player.OverlimitSlider.value = 50;
		Play.Move("click ButtonManager_.Special2");
		Assert.Equal(20, player.OverlimitSlider.value);
		// Special2 costs 30 overlimit, from 50 to 20, and restores 60 aura, from 100 to 160.
		Assert.Equal(160, player.AuraSlider.value);
		Play.EnemyTurn();

		player.OverlimitSlider.value = 100;
		before = Play.EnemyHealth();
		Play.Move("click ButtonManager_.Overlimit1");
		Assert.InRange(before - Play.EnemyHealth(), 300, 315);
		// A full gauge of 100 pays for Overlimit1, which deals 300 to 315 and empties the gauge.
		Assert.Equal(0, player.OverlimitSlider.value);
		Play.EnemyTurn();
		Play.NoFaults();
	}

	[Fact]
	public void SecondSkillsFireEveryShotAndShowEveryHit()
	{
		// Rage Trunks' volley: a shot each 0.1 s (each lasts 1 s), and the enemy reels under it.
		Play.Start("Level_3");
		Play.Run("click ButtonManager_.Skill2");
		Assert.Contains("TrunksRage plays TrunksRageAttack3", Play.LastScreen());
		Play.Run("wait 1.6");
		// With the click frame, 1.62 s have passed; the last screen then names EnergyBalls ten
		// times.
		Assert.Equal(10, Regex.Matches(Play.LastScreen(), "EnergyBalls").Count);
		Assert.False(Play.Get<SpriteRenderer>("Black").enabled);

		// Vegito's combo: the hit in sight vanishes before the next one shows.
		Play.Start("Level_7");
		Play.Run("click ButtonManager_.Skill2");
		Play.Until(() => Play.Get<Animator>("Vegito VegitoHit2").state == "VegitoVanish", 5);
		// The hit is still visible at the moment its animator switches to VegitoVanish.
		Assert.True(Play.Get<SpriteRenderer>("Vegito VegitoHit2").enabled);
		Play.NoFaults();
	}
}
