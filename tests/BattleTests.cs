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
		Assert.True(Play.Shown("SkillMenu"));
		Play.Run("click ButtonManager_.Atk");
		Assert.True(Play.Shown("Attacks"));
		Assert.False(Play.Shown("SkillMenu"));

		Play.Run("click ButtonManager_.Attack1");
		Assert.False(Play.Shown("Attacks"));
		Slider enemyHP = Play.Bar("EnemyHP");
		Play.Until(() => enemyHP.value < 1500);
		float dealt = 1500 - enemyHP.value;
		Assert.InRange(dealt, 50, 52);
		Assert.Equal(dealt.ToString(), Play.Get<Text>("dmgText_Enemy").text);
		Assert.True(Play.Get<Text>("dmgText_Enemy").enabled);

		Play.Until(() => !buttons.myround);
		float round = Play.Round();
		Play.Run("click ButtonManager_.Attack1");
		Assert.False(Play.Get<Player>("Trunks").allowATK1);

		Slider hp = Play.Bar("Trunks HP");
		Play.Until(() => hp.value < 1000);
		Assert.Equal((1000 - hp.value).ToString(), Play.Get<Text>("dmgText_Player").text);
		Assert.Equal(1500 - dealt, enemyHP.value);
		Play.Until(() => buttons.myround && Play.Shown("SkillMenu"));
		Assert.Equal(round + 2, Play.Round());
		Assert.Equal(Play.Round().ToString(), Play.Get<Text>("rCounterT").text);
		Play.NoFaults();
	}
}
