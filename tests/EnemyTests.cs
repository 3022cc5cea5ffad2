/*
 * Starts single enemy attacks directly and checks their damage, their cleanup, and how often
 * strong attacks and heals may come. The Attack helper starts a scene, sets the enemy's attack
 * number and its t counter, then calls the named attack by reflection and starts it as a coroutine
 * when it returns one. A test can thus aim at one attack without waiting for the enemy's own
 * choice.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	static EnemyAI Attack(string level, string name, string method, float number, float t)
	{
		Play.Start(level);
		EnemyAI enemy = Play.Get<EnemyAI>(name);
		enemy.AttackNumber = number;
		enemy.t = t;
		// The attack is looked up by name among the enemy's public methods and called with no
		// arguments.
		object chain = typeof(EnemyAI).GetMethod(method).Invoke(enemy, null);
		if (chain is IEnumerator routine)
			enemy.StartCoroutine(routine);
		return enemy;
	}

	[Theory]
	[InlineData("DemoScene", "Black", "Atk_1", 1, 40)]
	[InlineData("DemoScene", "Black", "Atk2", 2, 60)]
	[InlineData("DemoScene", "Black", "Atk4", 3, 80)]
	[InlineData("DemoScene", "Black", "Atk3", 5, 120)]
	[InlineData("Level_2", "SSJ2Goku", "Atk1_SSJ2Goku", 1, 40)]
	[InlineData("Level_2", "SSJ2Goku", "Atk2_SSJ2Goku", 2, 60)]
	[InlineData("Level_4", "BlackRose", "Atk_1_BlackRose", 1, 40)]
	[InlineData("Level_4", "BlackRose", "Atk_2_BlackRose", 2, 60)]
	[InlineData("Level_4", "BlackRose", "Atk_3_BlackRose", 3, 80)]
	[InlineData("Level_4", "BlackRose", "Atk_4_blackrose", 5, 120)]
	[InlineData("Level_4", "Zamasu", "Atk_1_Zamasu", 1, 40)]
	[InlineData("Level_4", "Zamasu", "Atk_2_Zamasu", 2, 60)]
	[InlineData("Level_4", "Zamasu", "Atk_3_Zamasu", 3, 80)]
	[InlineData("Level_4", "Zamasu", "Atk_5_Zamasu", 5, 120)]
	[InlineData("Level_6", "MergedZamasu", "Atk1_MergedZamasu", 1, 40)]
	[InlineData("Level_6", "MergedZamasu", "Atk2_MergedZamasu", 2, 60)]
	[InlineData("Level_6", "MergedZamasu", "Atk3_MergedZamasu", 3, 80)]
	[InlineData("Level_6", "MergedZamasu", "Atk5_MergedZamasu", 5, 120)]
	[InlineData("Level_7", "MergedZamasu2", "MZ2Atk1", 1, 40)]
	[InlineData("Level_7", "MergedZamasu2", "MZ2Atk2", 2, 60)]
	[InlineData("Level_7", "MergedZamasu2", "MZ2Atk3", 3, 80)]
	[InlineData("Level_7", "MergedZamasu2", "MZ2Atk4", 5, 120)]
	public void EveryAttackRunsToItsEndAndHurtsTheFighterInPlay(string level, string name, string method, float number, int damage)
	{
		EnemyAI enemy = Attack(level, name, method, number, 1);
		Player fighter = enemy.PlayerScript;
		Play.Until(() => fighter.hpSlider.value < 1000, 20);
		// Damage must lie between the listed value and that value plus a twentieth (integer
		// division) plus 5: 40 allows 40 to 47, 120 allows 120 to 131.
		Assert.InRange(1000 - fighter.hpSlider.value, damage, damage + damage / 20 + 5);
		Play.Run("wait 10");
		Assert.False(fighter.isHit);
		// Attack number 5 uses up t, leaving 0; the others leave it at 1.
		Assert.Equal(number == 5 ? 0 : 1, enemy.t);
		Play.NoFaults();
	}

	[Fact]
	public void SSJ2GokusBeamComesOnlyAfterAnotherAttack()
	{
		EnemyAI goku = Attack("Level_2", "SSJ2Goku", "Atk3_SSJ2Goku", 3, 0);
		Play.Run("wait 10");
		// With t at 0 the beam does nothing; after one Atk1 the beam hits for 80 to 89.
		Assert.Equal(1000, goku.PlayerScript.hpSlider.value);
		goku.AttackNumber = 1;
		goku.Atk1_SSJ2Goku();
		Play.Run("wait 10");
		float hp = goku.PlayerScript.hpSlider.value;
		goku.AttackNumber = 3;
		goku.Atk3_SSJ2Goku();
		Play.Run("wait 10");
		Assert.InRange(hp - goku.PlayerScript.hpSlider.value, 80, 89);
	}

	[Fact]
	public void StrongAttackComesOnlyAsOftenAsTAllows()
	{
		EnemyAI black = Attack("DemoScene", "Black", "Atk3", 5, 0);
		Play.Run("wait 15");
		Assert.Equal(1000, black.PlayerScript.hpSlider.value);
		black.HP.value = 1300;
		Play.Run("wait 0.1");
		// t rises as health falls: 1 at 1300 and 3 by 400.
		Assert.Equal(1, black.t);
		black.HP.value = 800;
		Play.Run("wait 0.1");
		black.HP.value = 400;
		Play.Run("wait 0.1");
		Assert.Equal(3, black.t);
		black.HP.value = 100;
		Play.Run("wait 0.1");
		// No further rise at 100; one Atk3 then brings t back from 3 to 2 and does hit.
		Assert.Equal(3, black.t);
		black.Atk3();
		Play.Run("wait 15");
		Assert.Equal(2, black.t);
		Assert.True(black.PlayerScript.hpSlider.value < 1000);
	}

	[Fact]
	public void HealsUnderHalfHealthAtMostHealAmountTimes()
	{
		Play.Start("DemoScene");
		EnemyAI black = Play.Get<EnemyAI>("Black");
		black.AttackNumber = 4;
		black.HP.value = 600;
		black.StartCoroutine(black.Heal());
		Play.Run("wait 5");
		// From 600 health the heal adds 75 and leaves HealAmount at 5.
		Assert.Equal(675, black.HP.value);
		Assert.Equal(5, black.HealAmount);
		Assert.Equal("75", Play.Get<UnityEngine.UI.Text>("dmgText_Enemy").text);

		black.lowHeal = true;
		black.allowHeal = true;
		black.StartCoroutine(black.Heal());
		Play.Run("wait 5");
		// With lowHeal set the next heal adds only 22.5, reaching 697.5.
		Assert.Equal(697.5f, black.HP.value);

		black.HealAmount = 0;
		black.allowHeal = true;
		black.StartCoroutine(black.Heal());
		Play.Run("wait 5");
		// With HealAmount at 0 no heal comes, even with allowHeal set.
		Assert.Equal(697.5f, black.HP.value);
	}
}
