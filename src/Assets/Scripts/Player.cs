/*
 * Runs one player-side fighter in a turn-based battle scene. Start finds the scene objects,
 * sliders and texts for whichever character flag is set. Update then, on each frame, refreshes the
 * HP, aura and overlimit readouts, checks for death, switches between hit and idle animations, and
 * consumes one-shot action flags. Each consumed flag starts a chain of Invoke calls by method
 * name; each step toggles sprites, plays animations and sounds, then schedules the next. The
 * chains end by applying damage through ShowDamage or restoring through HealSkill or AuraSkill,
 * setting AOA back to true and clearing turn.isRound1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The character flags are tested with independent ifs in Start, Update and Dead, so each flag that
/// is set runs its own block. isTrunks defaults to true, so the Trunks block also runs unless the
/// inspector clears it, and that block needs all of its Trunks objects to exist.
/// </summary>
[System.Serializable]
public class Player : MonoBehaviour {
	
	//	Attacked Player
	public float OverInvest;
	/// <summary>
	/// One-shot request for the second overlimit move. Only the isRageTrunks block of Update reads
	/// it; that block clears it, spends 100 overlimit and calls RTOverLimitAttack2.
	/// </summary>
	public bool OverLimitAttack2;
	/// <summary>
	/// Defaults to true, so Start fetches TeamMate's Player component unless this is cleared. The
	/// isSSJTrunks death check, and the isGokuBlue check when Has2TeamMate is false, read
	/// TeamMateScript.hpSlider without testing this flag, so TeamMate must be assigned for those
	/// characters.
	/// </summary>
	public bool HasTeamMate = true;
	/// <summary>
	/// When set, Start resolves both teammates and the ButtonManager_, and the death checks require
	/// all three HP sliders to be at or below zero before the team-wipe reload in Dead.
	/// </summary>
	public bool Has2TeamMate;
	public GameObject TeamMate;
	[HideInInspector] public Player TeamMateScript;
	public GameObject TeamMate2;
	[HideInInspector] public Player TeamMate2Script;
	/// <summary>
	/// Animator state played on death for Trunks, Vegito, VegetaBlue, RageTrunks and both team-wipe
	/// branches. The solo deaths of GokuBlue and SSJTrunks play fixed state names instead.
	/// </summary>
	public string DeadAnim;
	
	//	Player isCharacter ?
	public bool isVegito;
	public bool isGokuBlue;
	public bool isTrunks = true;
	public bool isVegetaBlue;
	public bool isSSJTrunks;
	public bool isRageTrunks;
	/// <summary>
	/// When set, Start resolves the "Enemys" EnemyManager and the ButtonManager_. Update then
	/// replaces Enemy and EnemyAI_ on every frame with the object named by
	/// EnemyManagerScript.inField.
	/// </summary>
	public bool is2Enemys;
	
	//	Character Type Variable
	public float Attack1_Damage;
	public float Skill1_Damage;
	public float Skill2_Damage;
	/// <summary>
	/// Raised by 1 percent in Start when Upgrade6 is set. Used as dmgNumber at the end of each
	/// first overlimit chain.
	/// </summary>
	public float OverlimitDMG_Damage;
	public float Overlimit2DMG_Damage;
	/// <summary>
	/// Scene name passed to Application.LoadLevel when this player, or the whole team, is defeated.
	/// </summary>
	public string Reloade;
	/// <summary>
	/// Name of the scene object that carries this character's SpriteRenderer and Animator. The
	/// value "TrunksRage" also switches on the extra OverAuraTR effect in OverlimitMax.
	/// </summary>
	public string PlayerName;
	public string atkAnimation;
	public string AttackNumber_1;
	public string SkillNumber_1;
	/// <summary>
	/// Upgrade3 adds one in Start, and each consumed Spec1 subtracts one. This class only counts it
	/// down and never reads it to block a heal.
	/// </summary>
	public float Special1_remains = 6;
	/// <summary>
	/// Deducted from AuraSlider the moment allowSKL1 is consumed, before the skill animation plays;
	/// Skill2_AuraInvest works the same way for allowSKL2.
	/// </summary>
	public float Skill1_AuraInvest;
	public float Skill2_AuraInvest;
	/// <summary>
	/// Start overwrites this inspector default with half of maxHP.
	/// </summary>
	public float Heal = 250;
	public GameObject HealAura;
	/// <summary>
	/// Start overwrites this inspector default with 24 percent of MaxAura.
	/// </summary>
	public float AuraRecover = 40;
	public string IdleAnimation;
	public string HittetAnim;
	/// <summary>
	/// Becomes both the maximum and the starting value of the HP slider in Start, and feeds the
	/// Heal and HealSkill calculations.
	/// </summary>
	public float maxHP;
	public float MaxAura = 250;
	
	//	Player GameObject
	[HideInInspector] public Animator PlayerAnim;
	[HideInInspector] public GameObject PlayerOBJ;
	[HideInInspector] public SpriteRenderer Player_sr;
	[HideInInspector] public GameObject p1_atk1;
	[HideInInspector] public SpriteRenderer p1_atk1_sr;
	[HideInInspector] public Animator p1_atk1_anim;
	
	[HideInInspector] public GameObject p1_skl1;
	[HideInInspector] public SpriteRenderer p1_skl1_sr;
	[HideInInspector] public Animator p1_skl1_anim;
	/// <summary>
	/// One-shot request flags. Update clears each one in the same frame it reads it true, so
	/// setting one again while its chain runs starts a second overlapping chain.
	/// </summary>
	public bool allowATK1;
	public bool allowSKL1;
	public GameObject Enemy;
	[HideInInspector] public EnemyAI EnemyAI_;
	public GameObject Round;
	[HideInInspector] public RoundSystem turn;
	public GameObject HpBar;
	[HideInInspector] public Slider hpSlider;
	/// <summary>
	/// Read every frame to switch between the hit and idle animations; this class never writes its
	/// own isHit.
	/// </summary>
	[HideInInspector] public bool isHit;
	/// <summary>
	/// Edge detector for isHit. It makes the hit animation start once when isHit turns true, and
	/// the idle animation plus the overlimit gain happen once when isHit turns false.
	/// </summary>
	[HideInInspector] private bool doHitAnim = true;
	/// <summary>
	/// Set after a character-specific death branch in Dead has finished, so later runs of Dead skip
	/// those branches.
	/// </summary>
	[HideInInspector] private bool allowReload;
	/// <summary>
	/// Set in the team-wipe branches of Dead before the reload, so those branches are skipped by
	/// later runs.
	/// </summary>
	[HideInInspector] private bool allowDeathPlayer;
	/// <summary>
	/// One-shot heal request. In every character block, Spec1 leads to HealSkill and decrements
	/// Special1_remains.
	/// </summary>
	[HideInInspector] public bool Spec1;
	/// <summary>
	/// One-shot aura-restore request. In every character block, Spec2 leads to AuraSkill.
	/// </summary>
	[HideInInspector] public bool Spec2;
	public GameObject AuraBar;
	[HideInInspector] public Slider AuraSlider;
	[HideInInspector] public Text AuraText;
	public GameObject MaxAuraText;
	[HideInInspector] public Text AuraValueText;
	public GameObject Auravalue;
	public GameObject HPMaxText_OBJ;
	[HideInInspector] public Text HPMaxText_Text;
	public GameObject HPValue_OBJ;
	[HideInInspector] public Text HPValue_Text;
	public GameObject TPSound;
	public GameObject TrunksSkill1Sound;
	public GameObject FlyingSound;
	public GameObject AttackSound;
	[HideInInspector] public bool allowSKL2;
	public string Skl2Anim;
	public GameObject Beam;
	[HideInInspector] public SpriteRenderer Beam_sr;
	[HideInInspector] public Animator Beam_anim;
	public GameObject BlastWaveSound;
	public GameObject Aura;
	[HideInInspector] public SpriteRenderer Aura_sr;
	public GameObject AuraChargeSound;
	public GameObject Overlimit;
	[HideInInspector] public Slider OverlimitSlider;
	public GameObject OverlimtValue;
	[HideInInspector] public Text OverlimitValue_Text;
	/// <summary>
	/// Rolled again on every Update frame as an integer from 5 to 11, and added to the overlimit
	/// slider once each time a hit ends.
	/// </summary>
	[HideInInspector] public float RandomLimit;
	/// <summary>
	/// One-shot request for the main overlimit move. Consuming it subtracts 100 from the overlimit
	/// slider and starts the character's overlimit chain.
	/// </summary>
	[HideInInspector] public bool OverLimitAttack;
	public GameObject TrunksSpecial;
	[HideInInspector] public SpriteRenderer TrunksSpecial_sr;
	[HideInInspector] public Animator TrunksSpecial_anim;
	public GameObject TrunksSpecialSound;
	public GameObject purpleBlast;
	[HideInInspector] public SpriteRenderer purpleBlast_sr;
	[HideInInspector] public Animator purpleBlast_anim;
	public GameObject BlastSound;
	public GameObject AuraStartSound;
	public GameObject bringoutSwordSound;
	public GameObject bringBacktSwordSound;
	[HideInInspector] public GameObject VegetaBlueAttack;
	[HideInInspector] public SpriteRenderer VegetaBlueAttack_sr;
	[HideInInspector] public Animator VegetaBlueAttack_anim;
	public GameObject EnergyBalls1;
	public GameObject EnergyBalls2;
	/// <summary>
	/// Holds the last roll of Random.Range(1, 3), which is 1 or 2, used to pick EnergyBalls1 or
	/// EnergyBalls2 for each shot.
	/// </summary>
	[HideInInspector] public float n;
	public GameObject bigbang;
	[HideInInspector] public SpriteRenderer bigbang_sr;
	public GameObject Rbigbang;
	[HideInInspector] public SpriteRenderer HealAura_sr;
	public GameObject KiBallChargeSound;
	public GameObject VegetaRageCombo;
	[HideInInspector] public SpriteRenderer VegetaRageCombo_sr;
	[HideInInspector] public Animator VegetaRageCombo_anim;
	public GameObject FinalFlashAura;
	[HideInInspector] public SpriteRenderer FinalFlashAura_sr;
	public GameObject AuraFire;
	[HideInInspector] public SpriteRenderer AuraFire_sr;
	public GameObject OverlimitBlast;
	[HideInInspector] public SpriteRenderer OverlimitBlast_sr;
	[HideInInspector] public Animator OverlimitBlast_anim;
	public GameObject FinalFlashSound;
	public GameObject ManyPunchesSound;
	public GameObject OverlimitBackground;
	[HideInInspector] public SpriteRenderer OverlimitBackground_sr;
	public GameObject GokuBlueATk1;
	[HideInInspector] public SpriteRenderer GokuBlueATk1_sr;
	[HideInInspector] public Animator GokuBlueATk1_anim;
	public GameObject SSJ2TrunksAttack1;
	[HideInInspector] public SpriteRenderer SSJ2TrunksAttack1_sr;
	[HideInInspector] public Animator SSJ2TrunksAttack1_anim;
	public GameObject GokuBlueAttack2;
	[HideInInspector] public Animator GokuBlueAttack2_anim;
	public GameObject HeadButtSound;
	public GameObject FlySound;
	public GameObject GokuBlueATK3;
	[HideInInspector] public SpriteRenderer GokuBlueATK3_sr;
	[HideInInspector] public Animator GokuBlueATK3_anim;
	public GameObject yeb;
	[HideInInspector] public SpriteRenderer yeb_sr;
	[HideInInspector] public Animator yeb_anim;
	public GameObject GokuBlueATK3Aura;
	[HideInInspector] public SpriteRenderer GokuBlueATK3Aura_sr;
	
	public GameObject SelfExplosionSound;
	public GameObject GokuBlueRedAura;
	[HideInInspector] public SpriteRenderer GokuBlueRedAura_sr;
	
	public GameObject StrongBlueAura;
	[HideInInspector] public SpriteRenderer StrongBlueAura_sr;
	
	public GameObject GokuBlueRedAuraF;
	[HideInInspector] public SpriteRenderer GokuBlueRedAuraF_sr;
	public GameObject StrongBlueAuraF;
	[HideInInspector] public SpriteRenderer StrongBlueAuraF_sr;
	public GameObject BurningBlast;
	[HideInInspector] public SpriteRenderer BurningBlast_sr;
	[HideInInspector] public Animator BurningBlast_anim;
	
	[HideInInspector] public GameObject EnemyManagerGO;
	[HideInInspector] public EnemyManager EnemyManagerScript;
	[HideInInspector] public GameObject ButtonManager;
	[HideInInspector] public ButtonManager_ ButtonManagerScript;
	/// <summary>
	/// Selects the "P2" named overlimit effects in OverlimitMax. GetP3Effect is checked afterwards,
	/// so it wins when both are set.
	/// </summary>
	public bool GetP2Effect;
	public bool GetP3Effect;
	public GameObject Attack1;
	[HideInInspector] public SpriteRenderer Attack1_sr;
	[HideInInspector] public Animator Attack1_anim;
	public GameObject Attack2;
	[HideInInspector] public SpriteRenderer Attack2_sr;
	[HideInInspector] public Animator Attack2_anim;
	/// <summary>
	/// False from the moment an action flag is consumed until its chain finishes. While it is
	/// false, OverlimitMax hides the full-overlimit aura, lightning and sound.
	/// </summary>
	public bool AOA = true;
	
	/// <summary>
	/// Latch for the charge sound in OverlimitMax. It is cleared when the overlimit slider reaches
	/// 100 and set again only when the slider returns to 0, so the sound plays once per fill.
	/// </summary>
	public bool e = true;
	
	/// <summary>
	/// A third condition, alongside AOA, that gates the full-overlimit effects in OverlimitMax.
	/// This class never changes it.
	/// </summary>
	public bool allowLSound = true;
	
	public GameObject VBall1;
	public GameObject VBall2;
	
	public GameObject VegitoHit1;
	public SpriteRenderer VegitoHit1_sr;
	public Animator VegitoHit1_anim;
	
	public GameObject VegitoHit2;
	public SpriteRenderer VegitoHit2_sr;
	public Animator VegitoHit2_anim;
	
	public GameObject VBallFire1;
	public GameObject VBallFire2;
	public GameObject KickSound;
	public GameObject PunchSound;
	public GameObject yl1;
	public GameObject yl2;
	public GameObject yl3;
	public GameObject yl4;
	public GameObject yl5;
	public SpriteRenderer yl5_sr;
	public SpriteRenderer yl1_sr;
	public SpriteRenderer yl2_sr;
	public SpriteRenderer yl3_sr;
	public SpriteRenderer yl4_sr;
	
	public GameObject sfx1;
	public GameObject sfx2;
	public GameObject sfx3;
	public GameObject OverlimitSound;
	public SpriteRenderer pAura_sr;
	public SpriteRenderer pAuraFire_sr;
	
	/// <summary>
	/// The input to ShowDamage. Each chain sets it just before StartCoroutine(ShowDamage()).
	/// ShowDamage reads it before its first yield, so a later write does not change a roll that is
	/// already running.
	/// </summary>
	public float dmgNumber;
	/// <summary>
	/// Copied from the static flags on Upgrade in Start. U1 widens heals, U2 widens aura restores,
	/// U3 adds a heal charge, U4 adds AuraAttack after Attack1, U5 widens Attack1 damage, and U6
	/// raises overlimit damage.
	/// </summary>
	public bool Upgrade1;
	public bool Upgrade2;
	public bool Upgrade3;
	public bool Upgrade4;
	public bool Upgrade5;
	public bool Upgrade6;
	
	//	Start
	public virtual void Start()
	{
		// The "Upgrade_" object must exist and be active, because Find and GetComponent run
		// unconditionally here. The flags themselves are read from static fields on the Upgrade
		// type.
		GameObject UpgradeGO = GameObject.Find("Upgrade_");
		Upgrade Upgrade_Script = (Upgrade)UpgradeGO.GetComponent(typeof(Upgrade));
		Upgrade1 = Upgrade.U1;
		Upgrade2 = Upgrade.U2;
		Upgrade3 = Upgrade.U3;
		Upgrade4 = Upgrade.U4;
		Upgrade5 = Upgrade.U5;
		Upgrade6 = Upgrade.U6;
		if(Upgrade6 == true)
		{
			// Adds 1 percent and truncates to a whole number: 500 gives 5 and stays 505, while
			// 250.7 gives 2.507, and 253.207 truncates to 253.
			float percentageOfDamageOverlimitDMG_Damage = OverlimitDMG_Damage / 100 * 1;
			int OverlimitDMG_DamageMaxDMG = (int)(OverlimitDMG_Damage + percentageOfDamageOverlimitDMG_Damage);
			OverlimitDMG_Damage = OverlimitDMG_DamageMaxDMG;
		}
		if(Upgrade3 == true)
		{
			Special1_remains += 1;
		}
		
		// Both derivations replace the inspector values. MaxAura 250 gives AuraRecover 60, and
		// maxHP 1000 gives Heal 500. Both run before any slider is set up, because they read only
		// the fields.
		AuraRecover = MaxAura / 100 * 24;
		Heal = maxHP / 100 * 50;
	
		AOA = true;
		// This block has to come before the character blocks, because the RageTrunks block reads
		// EnemyManagerScript.inField to choose its Enemy.
		if(is2Enemys == true)
		{
			EnemyManagerGO = GameObject.Find("Enemys");
			ButtonManager = GameObject.Find("ButtonManager_");
			EnemyManagerScript = (EnemyManager)EnemyManagerGO.GetComponent(typeof(EnemyManager));
			ButtonManagerScript = (ButtonManager_)ButtonManager.GetComponent(typeof(ButtonManager_));
		}
		if(HasTeamMate == true)
			TeamMateScript = (Player)TeamMate.GetComponent(typeof(Player));
		// With two teammates, TeamMateScript is fetched again along with the second teammate and
		// the ButtonManager_, which Dead uses to report this character's death.
		if(Has2TeamMate == true)
		{
			TeamMateScript = (Player)TeamMate.GetComponent(typeof(Player));
			TeamMate2Script = (Player)TeamMate2.GetComponent(typeof(Player));
			ButtonManager = GameObject.Find("ButtonManager_");
			ButtonManagerScript = (ButtonManager_)ButtonManager.GetComponent(typeof(ButtonManager_));
		}
		// Resolved here for every character and again inside several character blocks.
		// GameObject.Find only returns active objects, so the named character object must be
		// active when Start runs.
		PlayerOBJ = GameObject.Find(PlayerName);
		Player_sr = (SpriteRenderer)PlayerOBJ.GetComponent(typeof(SpriteRenderer));
		PlayerAnim = (Animator)PlayerOBJ.GetComponent(typeof(Animator));
		
		// A shared background looked up by fixed name. The overlimit chains enable it when they
		// start and disable it near their end.
		OverlimitBackground = GameObject.Find("OverlimitBackground_Game");
		OverlimitBackground_sr = (SpriteRenderer)OverlimitBackground.GetComponent(typeof(SpriteRenderer));

		HealAura_sr = (SpriteRenderer)HealAura.GetComponent(typeof(SpriteRenderer));
		
		Aura_sr = (SpriteRenderer)Aura.GetComponent(typeof(SpriteRenderer));
		
		
		// Each character block repeats the same slider setup. Overlimit runs from 0 to 100 and
		// starts at 0, aura and HP start full at MaxAura and maxHP, and the max-value texts are
		// written once. The current-value texts are left to Update.
		if(isTrunks == true)
		{
			Beam_sr = (SpriteRenderer)Beam.GetComponent(typeof(SpriteRenderer));
			Beam_anim = (Animator)Beam.GetComponent(typeof(Animator));
			
			purpleBlast_sr = (SpriteRenderer)purpleBlast.GetComponent(typeof(SpriteRenderer));
			purpleBlast_anim = (Animator)purpleBlast.GetComponent(typeof(Animator));
			
			TrunksSpecial_sr = (SpriteRenderer)TrunksSpecial.GetComponent(typeof(SpriteRenderer));
			TrunksSpecial_anim = TrunksSpecial.GetComponent(typeof(Animator)) as Animator;
			
			OverlimitSlider = (Slider)Overlimit.GetComponent(typeof(Slider));
			OverlimitSlider.maxValue = 100;
			OverlimitSlider.value = 0;
			OverlimitValue_Text = (Text)OverlimtValue.GetComponent(typeof(Text));
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			
			
			AuraSlider = (Slider)AuraBar.GetComponent(typeof(Slider));
			AuraSlider.maxValue = MaxAura;
			AuraSlider.value = MaxAura;
			
			AuraText = (Text)MaxAuraText.GetComponent(typeof(Text));
			AuraText.text = MaxAura.ToString();
			
			AuraValueText = (Text)Auravalue.GetComponent(typeof(Text));
			AuraValueText.text = AuraSlider.value.ToString();
			
			hpSlider = (Slider)HpBar.GetComponent(typeof(Slider));
			hpSlider.maxValue = maxHP;
			hpSlider.value = maxHP;
			
			HPMaxText_Text = (Text)HPMaxText_OBJ.GetComponent(typeof(Text));
			HPMaxText_Text.text = maxHP.ToString();
			
			HPValue_Text = (Text)HPValue_OBJ.GetComponent(typeof(Text));
			
			PlayerOBJ = GameObject.Find(PlayerName);
			Player_sr = (SpriteRenderer)PlayerOBJ.GetComponent(typeof(SpriteRenderer));
			
			PlayerAnim = (Animator)PlayerOBJ.GetComponent(typeof(Animator));
			
			// Trunks looks up its attack and skill effect objects by the names held in
			// AttackNumber_1 and SkillNumber_1; the later blocks use inspector references instead.
			p1_atk1 = GameObject.Find(AttackNumber_1);
			p1_atk1_sr = (SpriteRenderer)p1_atk1.GetComponent(typeof(SpriteRenderer));		
			p1_atk1_anim = (Animator)p1_atk1.GetComponent(typeof(Animator));
			
			
			p1_skl1 = GameObject.Find(SkillNumber_1);
			p1_skl1_sr = (SpriteRenderer)p1_skl1.GetComponent(typeof(SpriteRenderer));	
			p1_skl1_anim = (Animator)p1_skl1.GetComponent(typeof(Animator));

			EnemyAI_ = (EnemyAI)Enemy.GetComponent(typeof(EnemyAI));
			
			Round = GameObject.Find("GameManager_");
			turn = (RoundSystem)Round.GetComponent(typeof(RoundSystem));
		}
		
		// The VegetaBlue attack effect is found by a fixed object name rather than an inspector
		// reference.
		if(isVegetaBlue == true)
		{			
			
			hpSlider = (Slider)HpBar.GetComponent(typeof(Slider));
			hpSlider.maxValue = maxHP;
			hpSlider.value = maxHP;
			
			HPMaxText_Text = (Text)HPMaxText_OBJ.GetComponent(typeof(Text));
			HPMaxText_Text.text = maxHP.ToString();
			
			HPValue_Text = (Text)HPValue_OBJ.GetComponent(typeof(Text));
			
			
			OverlimitBlast_anim = (Animator)OverlimitBlast.GetComponent(typeof(Animator));
			OverlimitBlast_sr = (SpriteRenderer)OverlimitBlast.GetComponent(typeof(SpriteRenderer));
			
			AuraFire_sr = (SpriteRenderer)AuraFire.GetComponent(typeof(SpriteRenderer));
			
			FinalFlashAura_sr = (SpriteRenderer)FinalFlashAura.GetComponent(typeof(SpriteRenderer));
			
			VegetaRageCombo_sr = (SpriteRenderer)VegetaRageCombo.GetComponent(typeof(SpriteRenderer));
			VegetaRageCombo_anim = (Animator)VegetaRageCombo.GetComponent(typeof(Animator));

			HealAura_sr = (SpriteRenderer)HealAura.GetComponent(typeof(SpriteRenderer));
			bigbang_sr = (SpriteRenderer)bigbang.GetComponent(typeof(SpriteRenderer));
			Aura_sr = (SpriteRenderer)Aura.GetComponent(typeof(SpriteRenderer));
			
			VegetaBlueAttack = GameObject.Find("VegetaAttack1_0");
			
			OverlimitSlider = (Slider)Overlimit.GetComponent(typeof(Slider));
			OverlimitSlider.maxValue = 100;
			OverlimitSlider.value = 0;
			OverlimitValue_Text = (Text)OverlimtValue.GetComponent(typeof(Text));
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			
			AuraSlider = (Slider)AuraBar.GetComponent(typeof(Slider));
			AuraSlider.maxValue = MaxAura;
			AuraSlider.value = MaxAura;
			
			AuraText = (Text)MaxAuraText.GetComponent(typeof(Text));
			AuraText.text = MaxAura.ToString();
			
			AuraValueText = (Text)Auravalue.GetComponent(typeof(Text));
			AuraValueText.text = AuraSlider.value.ToString();

			PlayerOBJ = GameObject.Find(PlayerName);
			Player_sr = (SpriteRenderer)PlayerOBJ.GetComponent(typeof(SpriteRenderer));
			
			PlayerAnim = (Animator)PlayerOBJ.GetComponent(typeof(Animator));

			VegetaBlueAttack_sr = (SpriteRenderer)VegetaBlueAttack.GetComponent(typeof(SpriteRenderer));
			VegetaBlueAttack_anim = (Animator)VegetaBlueAttack.GetComponent(typeof(Animator));
			
			Round = GameObject.Find("GameManager_");
			turn = (RoundSystem)Round.GetComponent(typeof(RoundSystem));

			// With two enemies this is skipped, because Update assigns EnemyAI_ from the enemy
			// currently on the field.
			if(!is2Enemys)
				EnemyAI_ = (EnemyAI)Enemy.GetComponent(typeof(EnemyAI));
			
		}
		if(isGokuBlue == true)
		{

			OverlimitBlast_anim = (Animator)OverlimitBlast.GetComponent(typeof(Animator));
			OverlimitBlast_sr = (SpriteRenderer)OverlimitBlast.GetComponent(typeof(SpriteRenderer));
			StrongBlueAura_sr = (SpriteRenderer)StrongBlueAura.GetComponent(typeof(SpriteRenderer));
			GokuBlueRedAura_sr = (SpriteRenderer)GokuBlueRedAura.GetComponent(typeof(SpriteRenderer));
			StrongBlueAuraF_sr = (SpriteRenderer)StrongBlueAuraF.GetComponent(typeof(SpriteRenderer));
			GokuBlueRedAuraF_sr = (SpriteRenderer)GokuBlueRedAuraF.GetComponent(typeof(SpriteRenderer));
			
			GokuBlueATK3Aura_sr = (SpriteRenderer)GokuBlueATK3Aura.GetComponent(typeof(SpriteRenderer));
			
			yeb_sr = (SpriteRenderer)yeb.GetComponent(typeof(SpriteRenderer));
			yeb_anim = (Animator)yeb.GetComponent(typeof(Animator));
			
			GokuBlueATK3_sr = (SpriteRenderer)GokuBlueATK3.GetComponent(typeof(SpriteRenderer));
			GokuBlueATK3_anim = (Animator)GokuBlueATK3.GetComponent(typeof(Animator));

			GokuBlueATk1_sr = (SpriteRenderer)GokuBlueATk1.GetComponent(typeof(SpriteRenderer));
			GokuBlueATk1_anim = (Animator)GokuBlueATk1.GetComponent(typeof(Animator));
			
			OverlimitSlider = (Slider)Overlimit.GetComponent(typeof(Slider));
			OverlimitSlider.maxValue = 100;
			OverlimitSlider.value = 0;
			OverlimitValue_Text = (Text)OverlimtValue.GetComponent(typeof(Text));
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			
			AuraSlider = (Slider)AuraBar.GetComponent(typeof(Slider));
			AuraSlider.maxValue = MaxAura;
			AuraSlider.value = MaxAura;
			
			AuraText = (Text)MaxAuraText.GetComponent(typeof(Text));
			AuraText.text = MaxAura.ToString();
			
			AuraValueText = (Text)Auravalue.GetComponent(typeof(Text));
			AuraValueText.text = AuraSlider.value.ToString();


			
			hpSlider = (Slider)HpBar.GetComponent(typeof(Slider));
			hpSlider.maxValue = maxHP;
			hpSlider.value = maxHP;
			
			HPMaxText_Text = (Text)HPMaxText_OBJ.GetComponent(typeof(Text));
			HPMaxText_Text.text = maxHP.ToString();
			
			HPValue_Text = (Text)HPValue_OBJ.GetComponent(typeof(Text));
			
			EnemyAI_ = (EnemyAI)Enemy.GetComponent(typeof(EnemyAI));
			
			
			Round = GameObject.Find("GameManager_");
			turn = (RoundSystem)Round.GetComponent(typeof(RoundSystem));

			Aura_sr = (SpriteRenderer)Aura.GetComponent(typeof(SpriteRenderer));

			HealAura_sr = (SpriteRenderer)HealAura.GetComponent(typeof(SpriteRenderer));
			
			GokuBlueAttack2_anim = (Animator)GokuBlueAttack2.GetComponent(typeof(Animator));
		}
		if(isSSJTrunks == true)
		{		
			
			OverlimitBlast_anim = (Animator)OverlimitBlast.GetComponent(typeof(Animator));
			OverlimitBlast_sr = (SpriteRenderer)OverlimitBlast.GetComponent(typeof(SpriteRenderer));
			
			AuraFire_sr = (SpriteRenderer)AuraFire.GetComponent(typeof(SpriteRenderer));
			
			BurningBlast_sr = (SpriteRenderer)BurningBlast.GetComponent(typeof(SpriteRenderer));
			BurningBlast_anim = (Animator)BurningBlast.GetComponent(typeof(Animator));
			
			Beam_sr = (SpriteRenderer)Beam.GetComponent(typeof(SpriteRenderer));
			Beam_anim = (Animator)Beam.GetComponent(typeof(Animator));
			
			SSJ2TrunksAttack1_sr = (SpriteRenderer)SSJ2TrunksAttack1.GetComponent(typeof(SpriteRenderer));
			SSJ2TrunksAttack1_anim = (Animator)SSJ2TrunksAttack1.GetComponent(typeof(Animator));
			
			OverlimitSlider = (Slider)Overlimit.GetComponent(typeof(Slider));
			OverlimitSlider.maxValue = 100;
			OverlimitSlider.value = 0;
			OverlimitValue_Text = (Text)OverlimtValue.GetComponent(typeof(Text));
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			
			AuraSlider = (Slider)AuraBar.GetComponent(typeof(Slider));
			AuraSlider.maxValue = MaxAura;
			AuraSlider.value = MaxAura;
			
			AuraText = (Text)MaxAuraText.GetComponent(typeof(Text));
			AuraText.text = MaxAura.ToString();
			
			AuraValueText = (Text)Auravalue.GetComponent(typeof(Text));
			AuraValueText.text = AuraSlider.value.ToString();

			
			hpSlider = (Slider)HpBar.GetComponent(typeof(Slider));
			hpSlider.maxValue = maxHP;
			hpSlider.value = maxHP;
			
			HPMaxText_Text = (Text)HPMaxText_OBJ.GetComponent(typeof(Text));
			HPMaxText_Text.text = maxHP.ToString();
			
			HPValue_Text = (Text)HPValue_OBJ.GetComponent(typeof(Text));
			
			EnemyAI_ = (EnemyAI)Enemy.GetComponent(typeof(EnemyAI));
			
			
			Round = GameObject.Find("GameManager_");
			turn = (RoundSystem)Round.GetComponent(typeof(RoundSystem));
		}
		
		if(isRageTrunks == true)
		{			
			// OverlimitBlast's renderer is only fetched with two teammates. RTOverLimitAttack2
			// uses OverlimitBlast_sr, so that move depends on this branch having run.
			if(Has2TeamMate == true)
				OverlimitBlast_sr = (SpriteRenderer)OverlimitBlast.GetComponent(typeof(SpriteRenderer));
			
			Beam_anim = (Animator)Beam.GetComponent(typeof(Animator));
			
			Attack1_sr = (SpriteRenderer)Attack1.GetComponent(typeof(SpriteRenderer));
			Attack1_anim = (Animator)Attack1.GetComponent(typeof(Animator));
			
			Attack2_sr = (SpriteRenderer)Attack2.GetComponent(typeof(SpriteRenderer));
			Attack2_anim = (Animator)Attack2.GetComponent(typeof(Animator));
			
			OverlimitSlider = (Slider)Overlimit.GetComponent(typeof(Slider));
			OverlimitSlider.maxValue = 100;
			OverlimitSlider.value = 0;
			OverlimitValue_Text = (Text)OverlimtValue.GetComponent(typeof(Text));
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			
			AuraSlider = (Slider)AuraBar.GetComponent(typeof(Slider));
			AuraSlider.maxValue = MaxAura;
			AuraSlider.value = MaxAura;
			
			AuraText = (Text)MaxAuraText.GetComponent(typeof(Text));
			AuraText.text = MaxAura.ToString();
			
			AuraValueText = (Text)Auravalue.GetComponent(typeof(Text));
			AuraValueText.text = AuraSlider.value.ToString();

			
			hpSlider = (Slider)HpBar.GetComponent(typeof(Slider));
			hpSlider.maxValue = maxHP;
			hpSlider.value = maxHP;
			
			HPMaxText_Text = (Text)HPMaxText_OBJ.GetComponent(typeof(Text));
			HPMaxText_Text.text = maxHP.ToString();
			
			HPValue_Text = (Text)HPValue_OBJ.GetComponent(typeof(Text));

			// With two enemies, the starting target is the object named by the enemy manager's
			// inField value rather than the inspector Enemy.
			if(is2Enemys == true)
				Enemy = GameObject.Find(EnemyManagerScript.inField);
			EnemyAI_ = (EnemyAI)Enemy.GetComponent(typeof(EnemyAI));
			
			
			Round = GameObject.Find("GameManager_");
			turn = (RoundSystem)Round.GetComponent(typeof(RoundSystem));
			Beam_sr = (SpriteRenderer)Beam.GetComponent(typeof(SpriteRenderer));
		}
		
		if(isVegito == true)
		{			

			Attack1_sr = (SpriteRenderer)Attack1.GetComponent(typeof(SpriteRenderer));
			Attack1_anim = (Animator)Attack1.GetComponent(typeof(Animator));
			OverlimitSlider = (Slider)Overlimit.GetComponent(typeof(Slider));
			OverlimitSlider.maxValue = 100;
			OverlimitSlider.value = 0;
			OverlimitValue_Text = (Text)OverlimtValue.GetComponent(typeof(Text));
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			
			AuraSlider = (Slider)AuraBar.GetComponent(typeof(Slider));
			AuraSlider.maxValue = MaxAura;
			AuraSlider.value = MaxAura;
			
			AuraText = (Text)MaxAuraText.GetComponent(typeof(Text));
			AuraText.text = MaxAura.ToString();
			
			AuraValueText = (Text)Auravalue.GetComponent(typeof(Text));
			AuraValueText.text = AuraSlider.value.ToString();

			
			hpSlider = (Slider)HpBar.GetComponent(typeof(Slider));
			hpSlider.maxValue = maxHP;
			hpSlider.value = maxHP;
			
			HPMaxText_Text = (Text)HPMaxText_OBJ.GetComponent(typeof(Text));
			HPMaxText_Text.text = maxHP.ToString();
			
			HPValue_Text = (Text)HPValue_OBJ.GetComponent(typeof(Text));
			
			EnemyAI_ = (EnemyAI)Enemy.GetComponent(typeof(EnemyAI));
			
			
			Round = GameObject.Find("GameManager_");
			turn = (RoundSystem)Round.GetComponent(typeof(RoundSystem));
			
			VegitoHit1_sr = (SpriteRenderer)VegitoHit1.GetComponent(typeof(SpriteRenderer));
			VegitoHit1_anim = (Animator)VegitoHit1.GetComponent(typeof(Animator));
			
			VegitoHit2_sr = (SpriteRenderer)VegitoHit2.GetComponent(typeof(SpriteRenderer));
			VegitoHit2_anim = (Animator)VegitoHit2.GetComponent(typeof(Animator));

			Attack2_sr = (SpriteRenderer)Attack2.GetComponent(typeof(SpriteRenderer));
			Attack2_anim = (Animator)Attack2.GetComponent(typeof(Animator));
			
			Beam_sr = (SpriteRenderer)Beam.GetComponent(typeof(SpriteRenderer));
			Beam_anim = (Animator)Beam.GetComponent(typeof(Animator));
			
			AuraFire_sr = (SpriteRenderer)AuraFire.GetComponent(typeof(SpriteRenderer));
			
			// The five yl renderers are all switched on together and off together by the last
			// Vegito overlimit steps.
			yl1_sr = (SpriteRenderer)yl1.GetComponent(typeof(SpriteRenderer));
			yl2_sr = (SpriteRenderer)yl2.GetComponent(typeof(SpriteRenderer));
			yl3_sr = (SpriteRenderer)yl3.GetComponent(typeof(SpriteRenderer));
			yl4_sr = (SpriteRenderer)yl4.GetComponent(typeof(SpriteRenderer));
			yl5_sr = (SpriteRenderer)yl5.GetComponent(typeof(SpriteRenderer));
		}
		
		
	}
	
	
	//	Update
	public virtual void Update () 
	{
	
	    // Runs before any character block on each frame, so the overlimit effects reflect the
	    // slider value as it was at the end of the previous frame.
	    OverlimitMax();
		if(isRageTrunks == true)
		{
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			AuraValueText.text = AuraSlider.value.ToString();
			HPValue_Text.text = hpSlider.value.ToString();
	
			// The int overload of Random.Range excludes its upper bound, so this yields 5 to 11.
			RandomLimit = UnityEngine.Random.Range(5, 12);
	
			// A solo player dies when its own HP is 0 or below. With two teammates, the team-wipe
			// check also needs both teammates at 0 or below. The unconditional check after it then
			// starts Dead for this player alone.
			if(HasTeamMate == false && Has2TeamMate == false)
			{
				if(!(hpSlider.value > 0))
					StartCoroutine(Dead());
			}
			else if(Has2TeamMate == true)
			{
				if(!(hpSlider.value > 0) && !(TeamMateScript.hpSlider.value > 0) && !(TeamMate2Script.hpSlider.value > 0))
					StartCoroutine(Dead());
			}
			if(!(hpSlider.value > 0))StartCoroutine(Dead());
				
			// Starts the hit animation only on the first frame of a hit, so it is not restarted
			// every frame while isHit stays true.
			if(isHit == true && doHitAnim == true)
			{
				PlayerAnim.Play(HittetAnim);
				doHitAnim = false;
			}
			
			// Runs once when a hit ends and adds that frame's RandomLimit to overlimit. With 95
			// stored and a roll of 8, the slider clamps at its maxValue of 100, which is the exact
			// value OverlimitMax waits for.
			if(!isHit && !doHitAnim)
			{
				PlayerAnim.Play(IdleAnimation);
				doHitAnim = true;
				
				OverlimitSlider.value += RandomLimit;
			}
			
			// Plays the vanish and teleport sound at once, then hands off to TrunksRageATK1 after
			// 0.25 s, which is long enough for the vanish animation to hide the swap to the attack
			// sprite.
			if(allowATK1 == true)
			{
				AOA = false;
				Instantiate(TPSound, transform.position, transform.rotation);
				PlayerAnim.Play("TrunksRageVanish");
				Invoke("TrunksRageATK1", 0.25f);
				allowATK1 = false;
			}
			
			
			// Spends 100 overlimit straight away and shows the shared background before the move's
			// first step runs.
			if(OverLimitAttack2 == true)
			{
				AOA = false;
				OverLimitAttack2 = false;
				OverlimitSlider.value = OverlimitSlider.value - 100;
				
				OverlimitBackground_sr.enabled = true;
				RTOverLimitAttack2();
			}
			
			if(Spec1 == true)
			{
				AOA = false;
				TrunksRageSpecial1();
				Special1_remains -= 1;
				Spec1 = false;
			}
			
			if(Spec2 == true)
			{
				AOA = false;
				TrunksRageSpecial2();
				Spec2 = false;
			}
			
			// The aura cost is taken immediately, with no check against the current aura here. The
			// UI Slider clamps the value, so a cost of 80 with 50 left leaves the slider at its
			// minimum.
			if(allowSKL1 == true)
			{
				AOA = false;
				allowSKL1 = false;
				PlayerAnim.Play("TrunksRageVanish");
				AuraSlider.value = AuraSlider.value - Skill1_AuraInvest;
				
				Instantiate(TPSound, transform.position, transform.rotation);
				Invoke("TrunksRageSKL1", 0.25f);
				Debug.Log("SKL1 Worked");
			}
			
			// Marks the enemy as hit before the first energy ball appears; TrunksRageSKL2_1 clears
			// it about 2.5 s later.
			if(allowSKL2 == true)
			{
				AOA = false;
				allowSKL2 = false;
				
				EnemyAI_.isHit = true;
				AuraSlider.value = AuraSlider.value - Skill2_AuraInvest;
				PlayerAnim.Play("TrunksRageAttack3");
				SFX();
				Invoke("TrunksRageSKL2", 0.5f);
			}
			if(OverLimitAttack == true)
			{
				AOA = false;
				OverlimitSlider.value = OverlimitSlider.value - 100;
				
				OverLimitAttack = false;
				PlayerAnim.Play("TrunksRageHittet");
				// The lightning effect is looked up by name on each use. It is enabled here and
				// disabled again in TrunksRageOverlimit_3.
				GameObject Lightening = GameObject.Find("Lightening");
				SpriteRenderer Lightening_sr = (SpriteRenderer)Lightening.GetComponent(typeof(SpriteRenderer)); 
				AudioSource audio = (AudioSource)Lightening.GetComponent(typeof(AudioSource)); 
				Lightening_sr.enabled = true;
				audio.enabled = true;
				OverlimitBackground_sr.enabled = true;
				Invoke("TrunksRageOverlimit", 0.5f);
			}
		}
		
		// Runs after the RageTrunks block, so on each frame that block still works with the enemy
		// resolved on the previous frame, or in Start.
		if(is2Enemys == true)
		{
			Enemy = GameObject.Find(EnemyManagerScript.inField);
			EnemyAI_ = (EnemyAI)Enemy.GetComponent(typeof(EnemyAI));
		}
		
		if(isSSJTrunks == true)
		{
			HPValue_Text.text = hpSlider.value.ToString();
			AuraValueText.text = AuraSlider.value.ToString();
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			
			RandomLimit = UnityEngine.Random.Range(5, 12);
			
			// The first test starts Dead when both this player and the single teammate are down.
			// The second starts it whenever this player is down on its own, and Dead then sorts
			// out which branch applies.
			if(!(hpSlider.value > 0) && !(TeamMateScript.hpSlider.value > 0)) StartCoroutine(Dead());
			if(!(hpSlider.value > 0)) StartCoroutine(Dead());
				
			if(isHit == true && doHitAnim == true)
			{
				PlayerAnim.Play(HittetAnim);
				doHitAnim = false;
			}
			
			if(!isHit && !doHitAnim)
			{
				// SSJTrunks returns to a fixed idle state name rather than IdleAnimation.
				PlayerAnim.Play("SSj2TrunksIdle");
				doHitAnim = true;
				
				OverlimitSlider.value += RandomLimit;
			}
			
			if(allowATK1 == true)
			{
				AOA = false;
				Instantiate(TPSound, transform.position, transform.rotation);
				PlayerAnim.Play("SSj2TrunksVanish");
				Invoke("SSJTrunksATK1", 0.25f);
				allowATK1 = false;
			}
			
			// The skill chain starts after only 0.1 s because SSJTrunksSKL1 plays its own attack
			// animation; there is no vanish step in front of it.
			if(allowSKL1 == true)
			{
				AOA = false;
				allowSKL1 = false;
				
				AuraSlider.value = AuraSlider.value - Skill1_AuraInvest;
				Invoke("SSJTrunksSKL1", 0.1f);
			}
			
			if(allowSKL2 == true)
			{
				AOA = false;
				allowSKL2 = false;
				
				AuraSlider.value = AuraSlider.value - Skill2_AuraInvest;
				Invoke("SSJTrunksSKL2", 0.1f);
			}
			
			if(Spec1)
			{
				AOA = false;
				SSJTrunksSpec1();
				Special1_remains -= 1;
				Spec1 = false;
			}
			if(Spec2)
			{
				AOA = false;
				SSJTrunksSpec2();
				Spec2 = false;
			}

			// The charge aura and sound start now, and the move itself waits 2 s in
			// SSJTrunksOverlimit_1 while the charge animation plays.
			if(OverLimitAttack == true)
			{
				AOA = false;
				OverlimitSlider.value = OverlimitSlider.value - 100;
				
				OverLimitAttack = false;
				Aura_sr.enabled = true;
				Instantiate(AuraChargeSound, transform.position, transform.rotation);
				OverlimitBackground_sr.enabled = true;
				PlayerAnim.Play("SSj2TrunksCharge");
				Invoke("SSJTrunksOverlimit_1", 2f);
			}
		}
		
		
		if(isGokuBlue == true)
		{
			HPValue_Text.text = hpSlider.value.ToString();
			AuraValueText.text = AuraSlider.value.ToString();
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			
			RandomLimit = UnityEngine.Random.Range(5, 12);
			
		// Without a second teammate, the check reads only TeamMateScript. With one, all three HP
		// sliders must be at or below zero.
		if(Has2TeamMate == false)
		{
			if(!(hpSlider.value > 0) && !(TeamMateScript.hpSlider.value > 0)) StartCoroutine(Dead());
		}
		else if(Has2TeamMate == true)
		{
			if(!(hpSlider.value > 0) && !(TeamMateScript.hpSlider.value > 0) && !(TeamMate2Script.hpSlider.value > 0)) StartCoroutine(Dead());
		}
				
			if(!(hpSlider.value > 0)) StartCoroutine(Dead());
			if(isHit == true && doHitAnim == true)
			{
				PlayerAnim.Play(HittetAnim);
				doHitAnim = false;
			}
			
			if(!isHit && !doHitAnim)
			{
				PlayerAnim.Play(IdleAnimation);
				doHitAnim = true;
				
				OverlimitSlider.value += RandomLimit;
			}
			
			if(allowATK1 == true)
			{
				AOA = false;
				Instantiate(TPSound, transform.position, transform.rotation);
				PlayerAnim.Play("GokuBlueVanish");
				Invoke("GokuBlueATK1", 0.25f);
				allowATK1 = false;
			}
			
			if(Spec1)
			{
				AOA = false;
				GokuBlueSpec1();
				Special1_remains -= 1;
				Spec1 = false;
			}
			if(Spec2)
			{
				AOA = false;
				GokuBlueSpec2();
				Spec2 = false;
			}
			
			// GokuBlue's skills start their chains directly with no initial delay, because the
			// first step of each chain plays its own charge or vanish animation.
			if(allowSKL1 == true)
			{
				AOA = false;
				allowSKL1 = false;
				AuraSlider.value = AuraSlider.value - Skill1_AuraInvest;
				GokuBlueSKL1();
			}
			
			if(allowSKL2 == true)
			{
				AOA = false;
				allowSKL2 = false;
				
				AuraSlider.value = AuraSlider.value - Skill2_AuraInvest;
				GokuBlueSKL2();
			}
			// Charge animation and aura for 2 s, then GokuBlueOverlimit_1 takes over. The whole
			// move lasts about 15.45 s before the damage is applied.
			if(OverLimitAttack == true)
			{
				AOA = false;
				OverlimitSlider.value = OverlimitSlider.value - 100;
				
				OverLimitAttack = false;
				Aura_sr.enabled = true;
				Instantiate(AuraChargeSound, transform.position, transform.rotation);
				OverlimitBackground_sr.enabled = true;
				PlayerAnim.Play("GokuBlueCharge");
				Invoke("GokuBlueOverlimit_1", 2f);
			}
		}
		
		
		// Trunks has no teammate checks; it dies alone as soon as its own HP is 0 or below.
		if(isTrunks == true)
		{
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			AuraValueText.text = AuraSlider.value.ToString();
			HPValue_Text.text = hpSlider.value.ToString();
			
			RandomLimit = UnityEngine.Random.Range(5, 12);
			
				if(!(hpSlider.value > 0)) StartCoroutine(Dead());
				
			if(isHit == true && doHitAnim == true)
			{
				PlayerAnim.Play(HittetAnim);
				doHitAnim = false;
			}
			
			if(!isHit && !doHitAnim)
			{
				PlayerAnim.Play(IdleAnimation);
				doHitAnim = true;
				
				OverlimitSlider.value += RandomLimit;
			}
			
			if(Spec2)
			{
				AOA = false;
				Special2();
				Spec2 = false;
			}
			
			// The heal's charge sound is played here rather than in Special_1, unlike the other
			// characters, which play it inside their own heal step.
			if(Spec1)
			{
				AOA = false;
				Special_1();
				Instantiate(AuraChargeSound, transform.position, transform.rotation);
				Special1_remains -= 1;
				Spec1 = false;
			}
			
			if(allowATK1 == true)
			{
				AOA = false;
				Instantiate(TPSound, transform.position, transform.rotation);
				PlayerAnim.Play(atkAnimation);
				Invoke("ATK", 0.25f);
				allowATK1 = false;
			}
			
			if(allowSKL1 == true)
			{
				AOA = false;
				allowSKL1 = false;
				
				AuraSlider.value = AuraSlider.value - Skill1_AuraInvest;
				
				Instantiate(TPSound, transform.position, transform.rotation);
				PlayerAnim.Play(atkAnimation);
				
				Invoke("SKL1", 0.25f);
			}
			
			if(allowSKL2 == true)
			{
				AOA = false;
				allowSKL2 = false;
				
				AuraSlider.value = AuraSlider.value - Skill2_AuraInvest;
				PlayerAnim.Play(Skl2Anim);
				SFX();
				
				Invoke("SKL2_1", 0.5f);
			}
			// Trunks waits 1.5 s holding the sword before Overlimit_1. Traced through the chain's
			// delays, the damage lands about 24 s after this frame.
			if(OverLimitAttack == true)
			{
				AOA = false;
				OverlimitSlider.value = OverlimitSlider.value - 100;
				
				OverLimitAttack = false;
				Invoke("Overlimit_1", 1.5f);
				Aura_sr.enabled = true;
				Instantiate(AuraStartSound, transform.position, transform.rotation);
				OverlimitBackground_sr.enabled = true;
				
				PlayerAnim.Play("TrunksHeldsSword");
			}
		}
		
		if(isVegetaBlue == true)
		{
			AuraValueText.text = AuraSlider.value.ToString();
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			HPValue_Text.text = hpSlider.value.ToString();
			RandomLimit = UnityEngine.Random.Range(5, 12);
	
			if(HasTeamMate == false && Has2TeamMate == false)
			{
				if(!(hpSlider.value > 0))
					StartCoroutine(Dead());
			}
			else if(Has2TeamMate == true)
			{
				if(!(hpSlider.value > 0) && !(TeamMateScript.hpSlider.value > 0) && !(TeamMate2Script.hpSlider.value > 0))
					StartCoroutine(Dead());
			}
				
			if(!(hpSlider.value > 0)) StartCoroutine(Dead());
			if(isHit == true && doHitAnim == true)
			{
				PlayerAnim.Play(HittetAnim);
				doHitAnim = false;
			}
			
			if(!isHit && !doHitAnim)
			{
				PlayerAnim.Play(IdleAnimation);
				doHitAnim = true;
				
				OverlimitSlider.value += RandomLimit;
			}
			
			// Marks the enemy as hit at once. It then schedules eleven energy-ball shots every 0.2
			// s from 1 s to 3 s, and VegetaBlueSKL1_1 at 5.6 s, which applies the damage and
			// clears the hit flag.
			if(allowSKL1 == true)
			{
				AOA = false;
				allowSKL1 = false;
				AuraSlider.value = AuraSlider.value - Skill1_AuraInvest;
				PlayerAnim.Play("VegetaSkill1");
				
				SFX();
				EnemyAI_.isHit = true;
				
				Invoke("VegetaBlueSKL1", 1f);
				Invoke("VegetaBlueSKL1", 1.2f);
				Invoke("VegetaBlueSKL1", 1.4f);
				Invoke("VegetaBlueSKL1", 1.6f);
				Invoke("VegetaBlueSKL1", 1.8f);
				Invoke("VegetaBlueSKL1", 2f);
				Invoke("VegetaBlueSKL1", 2.2f);
				Invoke("VegetaBlueSKL1", 2.4f);
				Invoke("VegetaBlueSKL1", 2.6f);
				Invoke("VegetaBlueSKL1", 2.8f);
				Invoke("VegetaBlueSKL1", 3f);
				Invoke("VegetaBlueSKL1_1", 5.6f);
			}
			if(allowATK1 == true)
			{
				AOA = false;
				allowATK1 = false;
				
				Instantiate(TPSound, transform.position, transform.rotation);
				PlayerAnim.Play("VegetaBlueVanish");
				Invoke("VegetaBlueATK1", 0.25f);
			}
			// For VegetaBlue, Spec2 calls VegetaBlueSpecial1, the aura restore, and Spec1 calls
			// VegetaBlueSpecial2, the heal, so the method names do not line up with the flags.
			if(Spec2)
			{
				AOA = false;
				Spec2 = false;
				VegetaBlueSpecial1();
			}
			
			if(allowSKL2 == true)
			{
				AOA = false;
				allowSKL2 = false;
				AuraSlider.value = AuraSlider.value - Skill2_AuraInvest;
				
				SFX();
				PlayerAnim.Play("VegetaBlueBigBangAttack");
				Aura_sr.enabled = true;
				Instantiate(AuraChargeSound, transform.position, transform.rotation);
				Invoke("VegetaBlueSKL2", 0.5f);
				
				
				
			}
			if(Spec1)
			{
				AOA = false;
				Spec1 = false;
				VegetaBlueSpecial2();
				Special1_remains -= 1;
			}
			
			// After the 2 s charge, the VegetaBlue overlimit steps add up to about 12.75 s from
			// this frame to the damage in VegetaBlueOverlimit_6.
			if(OverLimitAttack == true)
			{
				AOA = false;
				OverlimitSlider.value = OverlimitSlider.value - 100;
				
				OverLimitAttack = false;
				Aura_sr.enabled = true;
				Instantiate(AuraChargeSound, transform.position, transform.rotation);
				PlayerAnim.Play("VegetaBlueCharge");
				Invoke("VegetaBlueOverlimit", 2f);
				OverlimitBackground_sr.enabled = true;
			}
		}
		
		if(isVegito == true)
		{
			OverlimitValue_Text.text = OverlimitSlider.value.ToString();
			AuraValueText.text = AuraSlider.value.ToString();
			HPValue_Text.text = hpSlider.value.ToString();
			
			RandomLimit = UnityEngine.Random.Range(5, 12);
			if(!(hpSlider.value > 0)) StartCoroutine(Dead());
				
			if(isHit == true && doHitAnim == true)
			{
				PlayerAnim.Play(HittetAnim);
				doHitAnim = false;
			}
			
			if(!isHit && !doHitAnim)
			{
				PlayerAnim.Play(IdleAnimation);
				doHitAnim = true;
				
				OverlimitSlider.value += RandomLimit;
			}
			
			
			// As with VegetaBlue, Spec2 starts the aura restore (VegitoSpecial1) and Spec1 the
			// heal (VegitoSpecial2).
			if(Spec2)
			{
				AOA = false;
				VegitoSpecial1();
				Spec2 = false;
			}
			if(Spec1)
			{
				AOA = false;
				VegitoSpecial2();
				Special1_remains -= 1;
				Spec1 = false;
			}
			
			if(allowATK1 == true)
			{
				AOA = false;
				Instantiate(TPSound, transform.position, transform.rotation);
				PlayerAnim.Play("VegitoVanish");
				Invoke("VegitoAttack1", 0.25f);
				allowATK1 = false;
			}
			
			if(allowSKL1 == true)
			{
				AOA = false;
				allowSKL1 = false;
				AuraSlider.value = AuraSlider.value - Skill1_AuraInvest;
				VegitoSkl1();
			}
			
			if(allowSKL2 == true)
			{
				AOA = false;
				allowSKL2 = false;
				
				AuraSlider.value = AuraSlider.value - Skill2_AuraInvest;
				VegitoSkl2();
			}
			// Vegito starts its overlimit chain the same frame, without a charge phase; its steps
			// add up to about 12.5 s.
			if(OverLimitAttack == true)
			{
				AOA = false;
				OverlimitSlider.value = OverlimitSlider.value - 100;
				
				OverLimitAttack = false;
				OverlimitBackground_sr.enabled = true;
				VegitoOverlimit();
			}
		}
		
		
	}
	
	/// <summary>
	/// Called from Update on every frame. It looks up the overlimit aura, lightning and its
	/// AudioSource by name each time, shows them only while the slider sits at exactly 100 and no
	/// action is running, and plays the charge sound once per fill.
	/// </summary>
	public virtual void OverlimitMax()
	{
		GameObject OverAuraTR_GO;
		SpriteRenderer OverAuraTR_SR = null;
		// Only the character named "TrunksRage" has the extra OverAuraTR sprite; for everyone else
		// OverAuraTR_SR stays null and is never touched.
		if(PlayerName == "TrunksRage")
		{
			OverAuraTR_GO = GameObject.Find("OverAuraTR");
			OverAuraTR_SR = (SpriteRenderer)OverAuraTR_GO.GetComponent(typeof(SpriteRenderer));
		}
		GameObject OverLightening_GO;
		SpriteRenderer OverLightening_SR;
		AudioSource OverLightening_Audio;
		GameObject OverAura_GO;
		SpriteRenderer OverAura_SR;
		// Picks which set of named effects belongs to this player: P2 if GetP2Effect is set,
		// otherwise the plain names. A later GetP3Effect check overrides either choice, so P3 wins
		// when both flags are set.
		if(GetP2Effect == true)
		{
			OverLightening_GO = GameObject.Find("OverLighteningP2");
			OverLightening_SR = (SpriteRenderer)OverLightening_GO.GetComponent(typeof(SpriteRenderer));
			OverLightening_Audio = (AudioSource)OverLightening_GO.GetComponent(typeof(AudioSource));
			
			OverAura_GO = GameObject.Find("OverAuraP2");
			OverAura_SR = (SpriteRenderer)OverAura_GO.GetComponent(typeof(SpriteRenderer));
		}
		else
		{
			OverLightening_GO = GameObject.Find("OverLightening");
			OverLightening_SR = (SpriteRenderer)OverLightening_GO.GetComponent(typeof(SpriteRenderer));
			OverLightening_Audio = (AudioSource)OverLightening_GO.GetComponent(typeof(AudioSource));
			
			OverAura_GO = GameObject.Find("OverAura");
			OverAura_SR = (SpriteRenderer)OverAura_GO.GetComponent(typeof(SpriteRenderer));
		}
		if(GetP3Effect == true)
		{
			OverLightening_GO = GameObject.Find("OverLighteningP3");
			OverLightening_SR = (SpriteRenderer)OverLightening_GO.GetComponent(typeof(SpriteRenderer));
			OverLightening_Audio = (AudioSource)OverLightening_GO.GetComponent(typeof(AudioSource));
			
			OverAura_GO = GameObject.Find("OverAuraP3");
			OverAura_SR = (SpriteRenderer)OverAura_GO.GetComponent(typeof(SpriteRenderer));
			
		}
		// The else condition is the exact opposite of this one, so on each frame the effects are
		// either all shown or all hidden. Values such as 99.5 count as not full.
		if(OverlimitSlider.value == 100 && AOA == true && allowLSound == true)
		{
			OverAura_SR.enabled = true;
			OverLightening_SR.enabled = true;
			OverLightening_Audio.enabled = true;
			if(PlayerName == "TrunksRage")
				OverAuraTR_SR.enabled = true;
		}
		else if(OverlimitSlider.value < 100 || AOA == false || allowLSound == false)
		{
			OverAura_SR.enabled = false;
			OverLightening_SR.enabled = false;
			OverLightening_Audio.enabled = false;
			if(PlayerName == "TrunksRage")
				OverAuraTR_SR.enabled = false;
		}
		
		// With the slider at 100 and the latch open, the charge sound plays once and the latch
		// closes. It reopens only when an overlimit attack brings the slider back to exactly 0.
		if(OverlimitSlider.value == 100 && e == true)
		{
			e = false;
			Instantiate(AuraChargeSound, transform.position, transform.rotation);
		}
		if(OverlimitSlider.value == 0)
			e = true;
	}
	
	/// <summary>
	/// Update starts this coroutine on each frame in which a death condition holds. Each character
	/// branch checks allowReload when it is reached and only sets it after its waits. Solo
	/// characters reload Reloade after 2 s. Team members hide their sprite and report to
	/// ButtonManager_ through p1Dead, p2Dead or p3Dead, according to the character.
	/// </summary>
	public virtual IEnumerator Dead()
	{
		if(isTrunks == true && !allowReload)
		{
			PlayerAnim.Play(DeadAnim);
			yield return new WaitForSeconds(2);
			
			Application.LoadLevel(Reloade);
			allowReload = true;
		}
		
		if(isVegito == true && !allowReload)
		{
			PlayerAnim.Play(DeadAnim);
			yield return new WaitForSeconds(2);
			
			Application.LoadLevel(Reloade);
			allowReload = true;
		}
		
		if(isGokuBlue == true && !allowReload)
		{
			
			PlayerAnim.Play("GokuBlueDead");
			yield return new WaitForSeconds(2);
			PlayerAnim.Play("GokuBlueVanish");
			yield return new WaitForSeconds(0.25f);
			Player_sr.enabled = false;
			ButtonManagerScript.p1Dead = true;
			allowReload = true;
		}
		
		if(isSSJTrunks == true && !allowReload)
		{
			
			PlayerAnim.Play("SSj2TrunksDead");
			yield return new WaitForSeconds(2);
			PlayerAnim.Play("SSj2TrunksVanish");
			yield return new WaitForSeconds(0.25f);
			Player_sr.enabled = false;
			ButtonManagerScript.p2Dead = true;
			allowReload = true;
		}
		
		if(isVegetaBlue == true && !allowReload)
		{
			// VegetaBlue with two teammates only reports p3Dead and hides. Alone, it reloads the
			// scene after the death animation.
			if(Has2TeamMate == true)
			{
				PlayerAnim.Play(DeadAnim);
				yield return new WaitForSeconds(2);
				PlayerAnim.Play("VegetaBlueVanish");
				yield return new WaitForSeconds(0.25f);
				Player_sr.enabled = false;
				ButtonManagerScript.p3Dead = true;
				allowReload = true;
			}
			else
			if(Has2TeamMate == false)
			{
				PlayerAnim.Play(DeadAnim);
				yield return new WaitForSeconds(2);
				Application.LoadLevel(Reloade);
			}
		}
		
		if(isRageTrunks == true && !allowReload)
		{
			if(Has2TeamMate == true)
			{
				PlayerAnim.Play(DeadAnim);
				yield return new WaitForSeconds(2);
				Player_sr.enabled = false;
				ButtonManagerScript.p2Dead = true;
				allowReload = true;
			}
			else
			if(Has2TeamMate == false)
			{
				PlayerAnim.Play(DeadAnim);
				yield return new WaitForSeconds(2);
				Application.LoadLevel(Reloade);
			}
		}
		
		// Team-wipe branch for a two-member team. When this player and the one teammate are both
		// at or below zero, the scene reloads after the death animation.
		if(HasTeamMate == true)
		if(isGokuBlue == true || isSSJTrunks == true)
		if(!(hpSlider.value > 0) && !(TeamMateScript.hpSlider.value > 0) && !allowDeathPlayer)
		{
			PlayerAnim.Play(DeadAnim);
			yield return new WaitForSeconds(2);
			Player_sr.enabled = false;
			allowDeathPlayer = true;
			Application.LoadLevel(Reloade);
		}
		
		// Team-wipe branch for three members. All three HP sliders must be at or below zero, and
		// allowDeathPlayer stops a second reload from this path.
		if(Has2TeamMate == true)
		if(isGokuBlue == true || isRageTrunks == true || isVegetaBlue == true)
		if(!(hpSlider.value > 0) && !(TeamMateScript.hpSlider.value > 0) && !allowDeathPlayer && !(TeamMate2Script.hpSlider.value > 0))
		{
			PlayerAnim.Play(DeadAnim);
			yield return new WaitForSeconds(2);
			Player_sr.enabled = false;
			allowDeathPlayer = true;
			Application.LoadLevel(Reloade);
		}
		
		
	}
	
	/// <summary>
	/// The int overload returns 1, 2 or 3, so exactly one of the three sound prefabs is spawned on
	/// each call.
	/// </summary>
	public virtual void SFX()
	{
		float rand = UnityEngine.Random.Range(1, 4);
		if(rand == 1)
			Instantiate(sfx1, transform.position, transform.rotation);
		if(rand == 2)
			Instantiate(sfx2, transform.position, transform.rotation);
		if(rand == 3)
			Instantiate(sfx3, transform.position, transform.rotation);
	}
	
	/// <summary>
	/// Rolls the final damage from dmgNumber, subtracts it from the enemy's HP slider, and shows
	/// the number on the enemy's damage text for 1 s. The roll and the subtraction both happen
	/// before the first yield, so they complete during the StartCoroutine call itself.
	/// </summary>
	public virtual IEnumerator ShowDamage()
	{
		GameObject DamageText_Enemy = GameObject.Find("dmgText_Enemy");
		Text dmgText = (Text)DamageText_Enemy.GetComponent(typeof(Text));
		Animator T_anim = (Animator)DamageText_Enemy.GetComponent(typeof(Animator));
		
		
		// Default spread is up to 5 percent above the base. With dmgNumber 200, that gives 10, a
		// MaxDMG of 210, and a float roll in [200, 210] truncated to an int, so 200 to 210.
		int percentageOfDamage = (int)(dmgNumber / 100 * 5);
		int MaxDMG = (int)(dmgNumber + percentageOfDamage);
		int giveDMG = (int)UnityEngine.Random.Range(dmgNumber, MaxDMG);
		
		// When Upgrade5 is set and the base equals Attack1_Damage, the spread widens to 16
		// percent. With 200, the roll runs from 200 to 232. A skill whose damage equals
		// Attack1_Damage also gets this spread.
		if(Upgrade5 == true && dmgNumber == Attack1_Damage)
		{
			percentageOfDamage = (int)(dmgNumber / 100 * 16);
			MaxDMG = (int)(dmgNumber + percentageOfDamage);
			giveDMG = (int)UnityEngine.Random.Range(dmgNumber, MaxDMG);
		}
		
		else if(!Upgrade5)
			percentageOfDamage = (int)(dmgNumber / 100 * 5);
			
		
		 
		// Damage goes straight onto the enemy's HP slider. If the slider clamps at its minimum,
		// the text still shows the full rolled number.
		EnemyAI_.HP.value = EnemyAI_.HP.value - giveDMG;
		dmgText.enabled = true;
		dmgText.text = giveDMG.ToString();
		T_anim.Play("DamagedTextEnemyAnim");
				
		yield return new WaitForSeconds(1);
		
		dmgText.enabled = false;
		T_anim.Play("Empty");
		Debug.Log("precentDamage " + percentageOfDamage + " MaxDMG " + MaxDMG + " giveDMG " + giveDMG);
	}
	
	/// <summary>
	/// Restores HP and shows the amount in green on the player's damage text for 1.5 s. It then
	/// sets AOA true and clears turn.isRound1, so the heal chains finish here rather than in their
	/// Invoke steps.
	/// </summary>
	public virtual IEnumerator HealSkill()
	{
		GameObject DamageText_Player = GameObject.Find("dmgText_Player");
		Text dmgText = (Text)DamageText_Player.GetComponent(typeof(Text));
		Animator T_anim = (Animator)DamageText_Player.GetComponent(typeof(Animator));
		
		
		
		// Float roll from Heal up to Heal plus 10 percent of maxHP, truncated. With maxHP 1000 and
		// Heal 500, that is 500 to 600. It is used only when Upgrade1 is set; otherwise exactly
		// Heal is added.
		int maxHeal = (int)UnityEngine.Random.Range(Heal, maxHP / 100 * 10 + Heal);
		int Healed = 0;
		dmgText.color = Color.green;
		if(Upgrade1 == true)
		{
			hpSlider.value += maxHeal;
			Healed = maxHeal;
		}
		else if(!Upgrade1)
		{
			Healed = (int)Heal;
			hpSlider.value += Heal;
		}
		dmgText.enabled = true;
		dmgText.text = Healed.ToString();
		T_anim.Play("DamagedTextPlayerAnim");
				
		yield return new WaitForSeconds(1.5f);
		
		dmgText.enabled = false;
		T_anim.Play("Empty");
		dmgText.color = Color.white;
		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// Restores aura and shows the amount in cyan. After a pause it shows "- " followed by
	/// OverInvest in red, then sets AOA true and clears turn.isRound1, about 3.5 s after the
	/// coroutine starts.
	/// </summary>
	public virtual IEnumerator AuraSkill()
	{
		GameObject DamageText_Player = GameObject.Find("dmgText_Player");
		Text dmgText = (Text)DamageText_Player.GetComponent(typeof(Text));
		Animator T_anim = (Animator)DamageText_Player.GetComponent(typeof(Animator));
		
		
		// With MaxAura 250 and AuraRecover 60, the float range is 60 to 111, truncated to an int.
		// It applies only with Upgrade2; otherwise exactly AuraRecover is added.
		int maxRecover = (int)UnityEngine.Random.Range(AuraRecover, MaxAura / 100 * 20 + AuraRecover + 1);
		int restoredAura = 0;
		dmgText.color = Color.cyan;
		if(Upgrade2 == true)
		{
			restoredAura = maxRecover;
			AuraSlider.value += maxRecover;
		}
		else if(!Upgrade2)
		{
			restoredAura = (int)AuraRecover;
			AuraSlider.value += AuraRecover;
		}
		
		dmgText.enabled = true;
		dmgText.text = restoredAura.ToString();
		T_anim.Play("DamagedTextPlayerAnim");

		yield return new WaitForSeconds(1);
		
		dmgText.enabled = false;
		T_anim.Play("Empty");
		dmgText.color = Color.red;
		// The red second message uses the same text and animator as the restore number, so the 0.5
		// s gap keeps the two displays from overlapping.
		yield return new WaitForSeconds(0.5f);
		
		dmgText.enabled = true;
		dmgText.text = "- " + OverInvest;
		T_anim.Play("DamagedTextPlayerAnim");
		
		yield return new WaitForSeconds(1.5f);
		dmgText.enabled = false;
		T_anim.Play("Empty");
		dmgText.color = Color.white;
		yield return new WaitForSeconds(0.5f);
		
		
		
		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// Started after Attack1 only when Upgrade4 is set. It gives back a little aura, shows it in
	/// cyan, and after 1.5 s also sets AOA and clears turn.isRound1, alongside the attack chain's
	/// own final step.
	/// </summary>
	public virtual IEnumerator AuraAttack()
	{
		GameObject DamageText_Player = GameObject.Find("dmgText_Player");
		Text dmgText = (Text)DamageText_Player.GetComponent(typeof(Text));
		Animator T_anim = (Animator)DamageText_Player.GetComponent(typeof(Animator));
		
		// The upper bound is 10 percent of MaxAura. With MaxAura 250, MaxDMG is 25, and the int
		// roll Range(10, 26) gives 10 to 25.
		int MaxDMG = (int)(MaxAura / 100 * 10);
		int Recover = UnityEngine.Random.Range(10, MaxDMG + 1);
		AuraSlider.value += Recover;
		dmgText.color = Color.cyan;
		dmgText.enabled = true;
		dmgText.text = Recover.ToString();
		T_anim.Play("DamagedTextPlayerAnim");

		yield return new WaitForSeconds(1.5f);
		
		dmgText.enabled = false;
		T_anim.Play("Empty");
		dmgText.color = Color.white;

		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// First step of the VegetaBlue overlimit, run 2 s after the request. It drops the charge aura
	/// and vanishes, then the combo sprite takes over for 4 s before the final-flash part.
	/// </summary>
	public virtual void VegetaBlueOverlimit()
	{
		Aura_sr.enabled = false;
		Instantiate(TPSound, transform.position, transform.rotation);
		PlayerAnim.Play("VegetaBlueVanish");
		Invoke("VegetaBlueOverlimit_1", 0.25f);
	}
	
	public virtual void VegetaBlueOverlimit_1()
	{
		Player_sr.enabled = false;
		VegetaRageCombo_sr.enabled = true;
		Instantiate(ManyPunchesSound, transform.position, transform.rotation);
		VegetaRageCombo_anim.Play("VegetaBlueOverlimit");	
		// The enemy stays marked as hit through the 4 s combo; VegetaBlueOverlimit_2 clears the
		// flag.
		EnemyAI_.isHit = true;
		Invoke("VegetaBlueOverlimit_2", 4);
	}
	
	public virtual void VegetaBlueOverlimit_2()
	{
		Instantiate(TPSound, transform.position, transform.rotation);
		VegetaRageCombo_anim.Play("VegetaBlueVanish");
		EnemyAI_.isHit = false;
		Invoke("VegetaBlueOverlimit_3", 0.25f);
	}
	
	public virtual void VegetaBlueOverlimit_3()
	{
		Instantiate(TPSound, transform.position, transform.rotation);
		VegetaRageCombo_sr.enabled = false;
		Player_sr.enabled = true;
		Invoke("VegetaBlueOverlimit_4", 0.25f);
	}
	
	public virtual void VegetaBlueOverlimit_4()
	{
		Instantiate(AuraChargeSound, transform.position, transform.rotation);
		Aura_sr.enabled = true;
		// The second half of the move starts with a 2 s charge, shown by both the ordinary aura
		// and the final-flash aura.
		FinalFlashAura_sr.enabled = true;
		PlayerAnim.Play("VegetaFinalFlashCharge");
		SFX();
		Invoke("VegetaBlueOverlimit_5", 2);
	}

	public virtual void VegetaBlueOverlimit_5()
	{	
		AuraFire_sr.enabled = true;
		Aura_sr.enabled = false;
		FinalFlashAura_sr.enabled = false;
		OverlimitBlast_sr.enabled = true;
		Instantiate(FinalFlashSound, transform.position, transform.rotation);
		OverlimitBlast_anim.Play("FinalFlash");
		PlayerAnim.Play("VegetaFinalFlashFire");
		
		// The enemy is marked as hit again for the 4 s beam; VegetaBlueOverlimit_6 applies the
		// damage and clears the flag.
		EnemyAI_.isHit = true;
		Invoke("VegetaBlueOverlimit_6", 4);
	}
	
	public virtual void VegetaBlueOverlimit_6()
	{
			// Closing step: damage, cleanup of the blast and the shared background, then AOA true
			// and turn.isRound1 cleared to end the action.
			dmgNumber = OverlimitDMG_Damage;
			StartCoroutine(ShowDamage());
			SFX();
			
			OverlimitBackground_sr.enabled = false;
			OverlimitBlast_sr.enabled = false;
			OverlimitBlast_anim.Play("Empty");
			
			EnemyAI_.isHit = false;
			AuraFire_sr.enabled = false;
			SFX();
			PlayerAnim.Play("Empty");
			AOA = true;
			turn.isRound1 = false;
	}
	
	/// <summary>
	/// The 2 s heal charge for VegetaBlue, reached from Spec1; the heal itself happens in
	/// HealSkill.
	/// </summary>
	public virtual void VegetaBlueSpecial2()
	{
		Instantiate(AuraChargeSound, transform.position, transform.rotation);
		HealAura_sr.enabled = true;
		PlayerAnim.Play("VegetaBlueCharge");
		
		Invoke("VegetaBlueSpecial2_1", 2f);
	}
	
	public virtual void VegetaBlueSpecial2_1()
	{
		HealAura_sr.enabled = false;
		PlayerAnim.Play("Empty");
		StartCoroutine(HealSkill());
	}
	
	/// <summary>
	/// Charges the ki ball for 3 s, releases the Rbigbang prefab and marks the enemy as hit, then 5
	/// s later applies Skill2_Damage and ends the action.
	/// </summary>
	public virtual void VegetaBlueSKL2()
	{
		Instantiate(KiBallChargeSound, transform.position, transform.rotation);
		bigbang_sr.enabled = true;
		Invoke("VegetaBlueSKL2_1", 3);
	}
	
	public virtual void VegetaBlueSKL2_1()
	{
		bigbang_sr.enabled = false;
		EnemyAI_.isHit = true;
		
		Instantiate(Rbigbang, transform.position, transform.rotation);
		Aura_sr.enabled = false;
		Invoke("VegetaBlueSKL2_2", 5);
	}
	
	public virtual void VegetaBlueSKL2_2()
	{
		dmgNumber = Skill2_Damage;
		StartCoroutine(ShowDamage());
		EnemyAI_.isHit = false;
		
		PlayerAnim.Play("Empty");
		
		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// Aura charge lasting 2.5 s plus 0.5 s, then AuraSkill. AOA is set false again here even
	/// though Update already did so.
	/// </summary>
	public virtual void VegetaBlueSpecial1()
	{
		AOA = false;
		Aura_sr.enabled = true;
		Instantiate(AuraChargeSound, transform.position, transform.rotation);
		PlayerAnim.Play("VegetaBlueCharge");
		Invoke("VegetaBlueSpecial1_1", 2.5f);
	}
	
	public virtual void VegetaBlueSpecial1_1()
	{
		PlayerAnim.Play("Empty");
		Invoke("VegetaBlueSpecial1_2",0.5f);
	}
	
	public virtual void VegetaBlueSpecial1_2()
	{
		StartCoroutine(AuraSkill());
		Aura_sr.enabled = false;
		AOA = true;
	}
	
	/// <summary>
	/// One shot of the SKL1 barrage. The int roll gives 1 or 2, so each call spawns exactly one of
	/// the two energy-ball prefabs.
	/// </summary>
	public virtual void VegetaBlueSKL1()
	{
		n = UnityEngine.Random.Range(1, 3);
		
		
		if(n == 1)
			Instantiate(EnergyBalls1, transform.position, transform.rotation);
		if(n == 2)
			Instantiate(EnergyBalls2, transform.position, transform.rotation);
	}
	
	/// <summary>
	/// Runs at 5.6 s, after the last barrage shot at 3 s, and turns the barrage into a single
	/// Skill1_Damage roll.
	/// </summary>
	public virtual void VegetaBlueSKL1_1()
	{
		AOA = true;
		SFX();
		PlayerAnim.Play("Empty");
		dmgNumber = Skill1_Damage;
		StartCoroutine(ShowDamage());
		EnemyAI_.isHit = false;
		
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// The player sprite hides while the attack sprite plays for 1.1 s. Two 0.25 s vanish steps
	/// swap the sprites back, and VegetaBlueATK1_3 applies the damage.
	/// </summary>
	public virtual void VegetaBlueATK1()
	{
		Player_sr.enabled = false;
		VegetaBlueAttack_sr.enabled = true;
		VegetaBlueAttack_anim.Play("VegetaAttack1");
		EnemyAI_.isHit = true;
		Instantiate(AttackSound, transform.position, transform.rotation);
		Invoke("VegetaBlueATK1_1", 1.1f);
	}
	
	public virtual void VegetaBlueATK1_1()
	{
		VegetaBlueAttack_anim.Play("VegetaBlueVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("VegetaBlueATK1_2", 0.25f);
	}
	
	public virtual void VegetaBlueATK1_2()
	{
		PlayerAnim.Play("VegetaBlueVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Player_sr.enabled = true;
		VegetaBlueAttack_sr.enabled = false;
		VegetaBlueAttack_anim.Play("Empty");
		Invoke("VegetaBlueATK1_3", 0.25f);
	}
	
	public virtual void VegetaBlueATK1_3()
	{
		PlayerAnim.Play("Empty");
		
		dmgNumber = Attack1_Damage;
		StartCoroutine(ShowDamage());
		// With Upgrade4, AuraAttack runs alongside the damage display; both coroutines show their
		// numbers at the same time on different texts.
		if(Upgrade4 == true)
			StartCoroutine(AuraAttack());
		
		EnemyAI_.isHit = false;
		
		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// Trunks overlimit step 1, run 1.5 s after the request. The sword comes out over 1.5 s, then
	/// the player vanishes and the special sprite takes over.
	/// </summary>
	public virtual void Overlimit_1()
	{
		Instantiate(bringoutSwordSound, transform.position, transform.rotation);
		PlayerAnim.Play("TrunksPutsSwordout");
		Invoke("Overlimit_2", 1.5f);
	}
	
	public virtual void Overlimit_2()
	{
		Instantiate(TPSound, transform.position, transform.rotation);
		PlayerAnim.Play("TrunksVanish");
		Aura_sr.enabled = false;
		Invoke("Overlimit_3", 0.25f);
	}
	
	public virtual void Overlimit_3()
	{
		Player_sr.enabled = false;
		Invoke("Overlimit_4", 1);
	}
	
	/// <summary>
	/// The special sprite's 7.5 s sword sequence is the only stretch in which the enemy is marked
	/// as hit during the first half of this move.
	/// </summary>
	public virtual void Overlimit_4()
	{
		TrunksSpecial_sr.enabled = true;
		TrunksSpecial_anim.Play("TrunksOverLimit_1");
		EnemyAI_.isHit = true;
		Instantiate(TrunksSpecialSound, transform.position, transform.rotation);
		Invoke("Overlimit_5", 7.5f);
	}
	
	public virtual void Overlimit_5()
	{
		Instantiate(bringBacktSwordSound, transform.position, transform.rotation);
		TrunksSpecial_anim.Play("TrunksHeldsSword");
		EnemyAI_.isHit = false;
		Invoke("Overlimit_6", 0.5f);
	}
	
	public virtual void Overlimit_6()
	{
		Instantiate(TPSound, transform.position, transform.rotation);
		TrunksSpecial_anim.Play("TrunksVanish");
		Invoke("Overlimit_7", 0.25f);
	}
	
	public virtual void Overlimit_7()
	{
		Instantiate(TPSound, transform.position, transform.rotation);
		TrunksSpecial_sr.enabled = false;
		TrunksSpecial_anim.Play("Empty");
		Player_sr.enabled = true;
		PlayerAnim.Play("TrunksVanish");
		Invoke("Overlimit_8", 0.25f);
		
	}
	
	public virtual void Overlimit_8()
	{
		PlayerAnim.Play("TrunksVanish");
		Invoke("Overlimit_9", 0.25f);
	}
	
	/// <summary>
	/// Second half: a 6 s charge while BlastSound plays, then the purple blast for 3 s, then a 2 s
	/// pause before the damage.
	/// </summary>
	public virtual void Overlimit_9()
	{
		Aura_sr.enabled = true;
		Instantiate(AuraStartSound, transform.position, transform.rotation);
		SFX();
		PlayerAnim.Play("TrunksGalicGun Charge");
		Instantiate(BlastSound, transform.position, transform.rotation);
		
		Invoke("Overlimit_10", 6f);
	}
	
	public virtual void Overlimit_10()
	{
		PlayerAnim.Play("TrunksGalicGun Fire");
		Aura_sr.enabled = false;
		
		EnemyAI_.isHit = true;
		
		purpleBlast_sr.enabled = true;
		purpleBlast_anim.Play("purpleBlast");
		
		Invoke("Overlimit_11", 3f);
	}
	
	public virtual void Overlimit_11()
	{
			PlayerAnim.Play(IdleAnimation);
			purpleBlast_sr.enabled = false;
			SFX();
			purpleBlast_anim.Play("Empty");
			
			EnemyAI_.isHit = false;
			OverlimitBackground_sr.enabled = false;
			Invoke("Overlimit_12", 2f);
	}
	
	/// <summary>
	/// Ends the Trunks overlimit, about 24 s after it was requested, with an OverlimitDMG_Damage
	/// roll.
	/// </summary>
	public virtual void Overlimit_12()
	{
				dmgNumber = OverlimitDMG_Damage;
				StartCoroutine(ShowDamage());
				
				AOA = true;
				turn.isRound1 = false;
	}
	
	/// <summary>
	/// Aura charge for 3 s; Special2_1 then sets AOA true straight away, while AuraSkill sets it
	/// again when its display ends.
	/// </summary>
	public virtual void Special2()
	{
		Aura_sr.enabled = true;
		Instantiate(AuraChargeSound, transform.position, transform.rotation);
		PlayerAnim.Play("TrunksCharge");
		Invoke("Special2_1", 3);
	}
	
	public virtual void Special2_1()
	{
		PlayerAnim.Play(IdleAnimation);
		Aura_sr.enabled = false;
		AOA = true;
		StartCoroutine(AuraSkill());
	}
	
	/// <summary>
	/// Reached 0.5 s after the request. The beam shows for 1 s, the idle animation returns, and
	/// after another 1 s SKL2_3 applies the damage.
	/// </summary>
	public virtual void SKL2_1()
	{
		Beam_sr.enabled = true;
		Instantiate(BlastWaveSound, transform.position, transform.rotation);
		Beam_anim.Play("yellowbeam");
		EnemyAI_.isHit = true;
		Invoke("SKL2_2", 1f);
	}
	
	public virtual void SKL2_2()
	{
		Beam_sr.enabled = false;
		Beam_anim.Play("Empty");
		PlayerAnim.Play(IdleAnimation);
		Invoke("SKL2_3", 1f);
	}
	
	public virtual void SKL2_3()
	{
		dmgNumber = Skill2_Damage;
		StartCoroutine(ShowDamage());
		AOA = true;
		EnemyAI_.isHit = false;
		
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// Heal animation for 2 s, then stopHeal starts HealSkill, which ends the action.
	/// </summary>
	public virtual void Special_1()
	{
		PlayerAnim.Play("TrunksHeal");
		Invoke("stopHeal", 2);
	}
	
	public virtual void stopHeal()
	{
		PlayerAnim.Play(IdleAnimation);
		StartCoroutine(HealSkill());
	}
	
	/// <summary>
	/// Three independent timers counted from this call: the enemy is marked hit at 1 s, the
	/// teleport sound plays at 3 s, and SKL1Stop restores the player and applies damage at 3.35 s.
	/// </summary>
	public virtual void SKL1()
	{
		p1_skl1_sr.enabled = true;
		Instantiate(FlyingSound, transform.position, transform.rotation);
		Player_sr.enabled = false;
		p1_skl1_anim.Play("TrunksSkill1");
		Invoke("EnemyHurted_SKL1", 1);
		Invoke("SKL1Stop", 3.35f);
		Invoke("SKL1Vanish", 3f);
	}
	
	public virtual void SKL1Vanish()
		=> Instantiate(TPSound, transform.position, transform.rotation);
	
	public virtual void EnemyHurted_SKL1()
	{
		EnemyAI_.isHit = true;
		Instantiate(TrunksSkill1Sound, transform.position, transform.rotation);
	}
	
	public virtual void SKL1Stop()
	{
		dmgNumber = Skill1_Damage;
		StartCoroutine(ShowDamage());
		p1_skl1_anim.Play("Empty");
		PlayerAnim.Play(IdleAnimation);
		Player_sr.enabled = true;
		p1_skl1_sr.enabled = false;
		EnemyAI_.isHit = false;
		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// Runs 0.25 s after the request. The sprite hides for 0.35 s, the kick combo plays for 1 s,
	/// and two 0.25 s and 0.5 s steps return the player, so the action ends about 2.35 s after the
	/// request.
	/// </summary>
	public virtual void ATK()
	{
		Player_sr.enabled = false;
		PlayerAnim.Play("Empty");
		Invoke("ATK1", 0.35f);
	}
	
	public virtual void ATK1()
	{
		EnemyAI_.isHit = true;
		p1_atk1_sr.enabled = true;
		Instantiate(AttackSound, transform.position, transform.rotation);
		p1_atk1_anim.Play("FastKickCombo");
		Invoke("ATK1Stop", 1);
	}
	
	public virtual void ATK1Stop()
	{
		p1_atk1_sr.enabled = false;
		Instantiate(TPSound, transform.position, transform.rotation);
		p1_atk1_anim.Play("TrunksVanish");
		Invoke("resetATK1", 0.25f);
	}
	
	/// <summary>
	/// Damage is applied here while the teleport back plays. StopATK1 only ends the action 0.5 s
	/// later.
	/// </summary>
	public virtual void resetATK1()
	{
		EnemyAI_.isHit = false;
		dmgNumber = Attack1_Damage;
		StartCoroutine(ShowDamage());
		if(Upgrade4 == true)
			StartCoroutine(AuraAttack());
		PlayerAnim.Play("TrunksVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Player_sr.enabled = true;
		Invoke("StopATK1", 0.5f);
	}
	
	public virtual void StopATK1()
	{
		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// The punch sprite replaces the player for 2.1 s. Two 0.25 s vanish steps swap back, and
	/// GokuBlueATK1_3 applies the damage and ends the action.
	/// </summary>
	public virtual void GokuBlueATK1()
	{
		Player_sr.enabled = false;
		GokuBlueATk1_sr.enabled = true;
		EnemyAI_.isHit = true;
		GokuBlueATk1_anim.Play("GokuBlueAttack1");
		Instantiate(ManyPunchesSound, transform.position, transform.rotation);
		Invoke("GokuBlueATK1_1", 2.1f);
	}
	
	public virtual void GokuBlueATK1_1()
	{
		Instantiate(TPSound, transform.position, transform.rotation);
		GokuBlueATk1_anim.Play("GokuBlueVanish");
		Invoke("GokuBlueATK1_2", 0.25f);
	}
	
	public virtual void GokuBlueATK1_2()
	{
		EnemyAI_.isHit = false;
		GokuBlueATk1_sr.enabled = false;
		GokuBlueATk1_anim.Play("Empty");
		Player_sr.enabled = true;
		PlayerAnim.Play("GokuBlueVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("GokuBlueATK1_3", 0.25f);
	}
	
	public virtual void GokuBlueATK1_3()
	{
		PlayerAnim.Play("GokuBlueIdle");
		dmgNumber = Attack1_Damage;
		if(Upgrade4 == true)
			StartCoroutine(AuraAttack());
		StartCoroutine(ShowDamage());
		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// Heal charge for 2 s using the heal aura; GokuBlueSpec2 below does the same with the ordinary
	/// aura and then calls AuraSkill.
	/// </summary>
	public virtual void GokuBlueSpec1()
	{
		HealAura_sr.enabled = true;
		Instantiate(AuraChargeSound, transform.position, transform.rotation);
		PlayerAnim.Play("GokuBlueChargeF");
		Invoke("GokuBlueSpec1_1", 2);
	}
	
	public virtual void GokuBlueSpec1_1()
	{
		HealAura_sr.enabled = false;
		PlayerAnim.Play("Empty");
		StartCoroutine(HealSkill());
	}
	
	public virtual void GokuBlueSpec2()
	{
		Aura_sr.enabled = true;
		Instantiate(AuraChargeSound, transform.position, transform.rotation);
		PlayerAnim.Play("GokuBlueChargeF");
		Invoke("GokuBlueSpec2_1", 2);
	}
	
	public virtual void GokuBlueSpec2_1()
	{
		Aura_sr.enabled = false;
		PlayerAnim.Play("Empty");
		StartCoroutine(AuraSkill());
	}
	
	/// <summary>
	/// Charges for 2 s, vanishes for 0.25 s, then the headbutt plays for 1 s. Its sound is timed
	/// separately at 0.3 s, before two closing steps apply Skill1_Damage.
	/// </summary>
	public virtual void GokuBlueSKL1()
	{
		Instantiate(AuraChargeSound, transform.position, transform.rotation);
		PlayerAnim.Play("GokuBlueCharge");
		Aura_sr.enabled = true;
		Invoke("GokuBlueSKL1_1", 2);
	}
	
	public virtual void GokuBlueSKL1_1()
	{
		PlayerAnim.Play("GokuBlueVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Aura_sr.enabled = false;
		Invoke("GokuBlueSKL1_2", 0.25f);
	}
	
	public virtual void GokuBlueSKL1_2()
	{
		Player_sr.enabled = false;
		GokuBlueAttack2_anim.Play("GokuBlueATK2");
		Instantiate(FlySound, transform.position, transform.rotation);
		EnemyAI_.isHit = true;
		Invoke("GokuBlueSKL1_3", 1);
		
		Invoke("GokuBlueSound", 0.3f);
	}
	
	public virtual void GokuBlueSound()
		=> Instantiate(HeadButtSound, transform.position, transform.rotation);
	
	public virtual void GokuBlueSKL1_3()
	{
		Player_sr.enabled = true;
		PlayerAnim.Play("GokuBlueVanish");
		Invoke("GokuBlueSKL1_4", 0.25f);
	}
	
	public virtual void GokuBlueSKL1_4()
	{
		PlayerAnim.Play("Empty");
		GokuBlueAttack2_anim.Play("Empty");
		dmgNumber = Skill1_Damage;
		StartCoroutine(ShowDamage());
		EnemyAI_.isHit = false;
		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// The longest skill chain: two vanish steps, a 2 s charge, the fire and the yellow energy
	/// ball, a teleport back, and about 7.05 s in all before Skill2_Damage.
	/// </summary>
	public virtual void GokuBlueSKL2()
	{
		PlayerAnim.Play("GokuBlueVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("GokuBlueSKL2_1", 0.25f);
	}
	public virtual void GokuBlueSKL2_1()
	{
		GokuBlueATK3_sr.enabled = true;
		Player_sr.enabled = false;
		GokuBlueATK3_anim.Play("GokuBlueVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("GokuBlueSKL2_2", 0.25f);
	}
	
	public virtual void GokuBlueSKL2_2()
	{
		GokuBlueATK3Aura_sr.enabled = true;
		Instantiate(AuraChargeSound, transform.position, transform.rotation);
		GokuBlueATK3_anim.Play("GokuBlueATK3");
		Invoke("GokuBlueSKL2_3", 2);
	}
	
	public virtual void GokuBlueSKL2_3()
	{
		GokuBlueATK3_anim.Play("GokuBlueATK3Fire");
		SFX();
		GokuBlueATK3Aura_sr.enabled = false;
		// The enemy is marked as hit from the fire frame until GokuBlueSKL2_7 clears it, so it
		// covers the 3 s energy ball.
		EnemyAI_.isHit = true;
		Invoke("GokuBlueSKL2_4", 0.5f);
	}
	
	public virtual void GokuBlueSKL2_4()
	{
		yeb_sr.enabled = true;
		yeb_anim.Play("yellowEnergyBall");
		Instantiate(SelfExplosionSound, transform.position, transform.rotation);
		Invoke("GokuBlueSKL2_5", 3);
	}
	
	public virtual void GokuBlueSKL2_5()
	{
		yeb_sr.enabled = false;
		yeb_anim.Play("Empty");
		Invoke("GokuBlueSKL2_6", 0.5f);
	}
	
	public virtual void GokuBlueSKL2_6()
	{
		GokuBlueATK3_anim.Play("GokuBlueTransmission");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("GokuBlueSKL2_7", 0.3f);
	}
	
	public virtual void GokuBlueSKL2_7()
	{
		EnemyAI_.isHit = false;
		GokuBlueATK3_sr.enabled = false;
		Player_sr.enabled = true;
		PlayerAnim.Play("GokuBlueVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("GokuBlueSKL2_8", 0.25f);
	}
	
	public virtual void GokuBlueSKL2_8()
	{
		PlayerAnim.Play("Empty");
		dmgNumber = Skill2_Damage;
		StartCoroutine(ShowDamage());
		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// GokuBlue overlimit: red and strong auras for 1.5 s, a 5.7 s charge, a 4 s beam, and three
	/// 0.75 s steps that step the auras down before the damage.
	/// </summary>
	public virtual void GokuBlueOverlimit_1()
	{
		Aura_sr.enabled = false;
		GokuBlueRedAura_sr.enabled = true;
		StrongBlueAura_sr.enabled = true;
		PlayerAnim.Play("GokuBlueKaiokenCharge");
		Instantiate(AuraChargeSound, transform.position, transform.rotation);
		Invoke("GokuBlueOverlimit_2", 1.5f);
	}
	
	public virtual void GokuBlueOverlimit_2()
	{
		PlayerAnim.Play("GokuBlueKaiokenkamehaCharge");
		Instantiate(BlastSound, transform.position, transform.rotation);
		Invoke("GokuBlueOverlimit_3", 5.7f);
	}
	
	public virtual void GokuBlueOverlimit_3()
	{
		GokuBlueRedAura_sr.enabled = false;
		StrongBlueAura_sr.enabled = false;
		
		GokuBlueRedAuraF_sr.enabled = true;
		StrongBlueAuraF_sr.enabled = true;
		PlayerAnim.Play("GokuBlueKaiokenfire");
		// No step of this chain sets the enemy's isHit; only the damage in GokuBlueOverlimit_7
		// touches the enemy.
		OverlimitBlast_sr.enabled = true;
		OverlimitBlast_anim.Play("KaiokenKameHa");
		Invoke("GokuBlueOverlimit_4", 4f);
	}
	
	public virtual void GokuBlueOverlimit_4()
	{
		GokuBlueRedAuraF_sr.enabled = false;
		StrongBlueAuraF_sr.enabled = false;
		StrongBlueAura_sr.enabled = true;
		
		OverlimitBlast_sr.enabled = false;
		OverlimitBlast_anim.Play("Empty");
		PlayerAnim.Play("Empty");
		Invoke("GokuBlueOverlimit_5", 0.75f);
	}
	
	public virtual void GokuBlueOverlimit_5()
	{
		OverlimitBackground_sr.enabled = false;
		StrongBlueAura_sr.enabled = false;
		Aura_sr.enabled = true;
		Invoke("GokuBlueOverlimit_6", 0.75f);
	}
	
	public virtual void GokuBlueOverlimit_6()
	{
		Aura_sr.enabled = false;
		Invoke("GokuBlueOverlimit_7", 0.75f);
		
	}
	
	public virtual void GokuBlueOverlimit_7()
	{
		dmgNumber = OverlimitDMG_Damage;
		StartCoroutine(ShowDamage());
		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// The SSJTrunks attack sprite plays for 1.5 s, then two 0.25 s vanish steps swap back to the
	/// player before the damage.
	/// </summary>
	public virtual void SSJTrunksATK1()
	{
		Player_sr.enabled = false;
		SSJ2TrunksAttack1_sr.enabled = true;
		SSJ2TrunksAttack1_anim.Play("SSj2TrunksAttack1");
		EnemyAI_.isHit = true;
		Instantiate(AttackSound, transform.position, transform.rotation);
		Invoke("SSJTrunksATK1_1", 1.5f);
	}
	
	public virtual void SSJTrunksATK1_1()
	{
		SSJ2TrunksAttack1_anim.Play("SSj2TrunksVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("SSJTrunksATK1_2", 0.25f);
	}
	
	public virtual void SSJTrunksATK1_2()
	{
		SSJ2TrunksAttack1_sr.enabled = false;
		SSJ2TrunksAttack1_anim.Play("Empty");
		Player_sr.enabled = true;
		PlayerAnim.Play("SSj2TrunksVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("SSJTrunksATK1_3", 0.25f);
	}
	
	public virtual void SSJTrunksATK1_3()
	{
		PlayerAnim.Play("Empty");
		dmgNumber = Attack1_Damage;
		
		EnemyAI_.isHit = false;
		StartCoroutine(ShowDamage());
		if(Upgrade4 == true)
			StartCoroutine(AuraAttack());
		AOA = true;
		turn.isRound1 = false;
	}

	/// <summary>
	/// The attack animation starts with the enemy already marked as hit; after 0.25 s the beam
	/// shows for 1 s, and 0.5 s later the damage lands.
	/// </summary>
	public virtual void SSJTrunksSKL1()
	{
		PlayerAnim.Play("SSj2TrunksAttack2");
		SFX();
		EnemyAI_.isHit = true;
		Invoke("SSJTrunksSKL1_1", 0.25f);
	}
	
	public virtual void SSJTrunksSKL1_1()
	{
		Beam_sr.enabled = true;
		Beam_anim.Play("yellowbeam");
		EnemyAI_.isHit = true;
		Instantiate(BlastWaveSound, transform.position, transform.rotation);
		Invoke("SSJTrunksSKL1_2", 1);
	}
	
	public virtual void SSJTrunksSKL1_2()
	{
		Beam_sr.enabled = false;
		PlayerAnim.Play("Empty");
		Beam_anim.Play("Empty");
		Invoke("SSJTrunksSKL1_3", 0.5f);
	}
	
	public virtual void SSJTrunksSKL1_3()
	{
		dmgNumber = Skill1_Damage;
		EnemyAI_.isHit = false;
		StartCoroutine(ShowDamage());
		AOA = true;
		turn.isRound1 = false;
	}
	
	/// <summary>
	/// The attack animation plays for 0.6 s before the burning blast; the enemy is marked as hit
	/// for the blast's 3 s.
	/// </summary>
	public virtual void SSJTrunksSKL2()
	{
		PlayerAnim.Play("SSj2TrunksAttack3");
		SFX();
		Invoke("SSJTrunksSKL2_1", 0.6f);
	}
	
	public virtual void SSJTrunksSKL2_1()
	{
		EnemyAI_.isHit = true;
		BurningBlast_sr.enabled = true;
		BurningBlast_anim.Play("BurningAttack");
		Instantiate(BlastWaveSound, transform.position, transform.rotation);
		Invoke("SSJTrunksSKL2_2", 3);
	}
	
	public virtual void SSJTrunksSKL2_2()
	{
		EnemyAI_.isHit = false;
		BurningBlast_sr.enabled = false;
		BurningBlast_anim.Play("Empty");
		PlayerAnim.Play("Empty");
		dmgNumber = Skill2_Damage;
		StartCoroutine(ShowDamage());
		
		AOA = true;
		turn.isRound1 = false;
	}

	/// <summary>
	/// Heal charge for 2 s, then HealSkill. SSJTrunksSpec2 mirrors it with the ordinary aura and
	/// AuraSkill.
	/// </summary>
	public virtual void SSJTrunksSpec1()
	{
		Instantiate(AuraChargeSound, transform.position, transform.rotation);
		PlayerAnim.Play("SSj2TrunksCharge");
		HealAura_sr.enabled = true;
		Invoke("SSJTrunksSpec1_1", 2);
	}
	
	public virtual void SSJTrunksSpec1_1()
	{
		PlayerAnim.Play("Empty");
		HealAura_sr.enabled = false;
		StartCoroutine(HealSkill());
	}
	
	public virtual void SSJTrunksSpec2()
	{
		Aura_sr.enabled = true;
		Instantiate(AuraChargeSound, transform.position, transform.rotation);
		PlayerAnim.Play("SSj2TrunksCharge");
		Invoke("SSJTrunksSpec2_1", 2);
	}
	
	public virtual void SSJTrunksSpec2_1()
	{
		Aura_sr.enabled = false;
		PlayerAnim.Play("Empty");
		StartCoroutine(AuraSkill());
		AOA = true;
	}
	
	/// <summary>
	/// Runs after the 2 s charge. It plays the flash charge for 1 s, then fires the blast for 4 s,
	/// and SSJTrunksOverlimit_3 applies the damage about 7 s after the request.
	/// </summary>
	public virtual void SSJTrunksOverlimit_1()
	{
		PlayerAnim.Play("SSj2TrunksFlashCharge");
		SFX();
		Invoke("SSJTrunksOverlimit_2", 1);
	}
	
	public virtual void SSJTrunksOverlimit_2()
	{
		Aura_sr.enabled = false;
		AuraFire_sr.enabled = true;
		PlayerAnim.Play("SSj2TrunksFlashFire");
		Invoke("SSJTrunksOverlimit_3", 4);
		OverlimitBlast_sr.enabled = true;
		Instantiate(FinalFlashSound, transform.position, transform.rotation);
		OverlimitBlast_anim.Play("FinalFlash");
		EnemyAI_.isHit = true; 
	}
	
	public virtual void SSJTrunksOverlimit_3()
	{
		Aura_sr.enabled = false;
		AuraFire_sr.enabled = false;
		PlayerAnim.Play("Empty");
		SFX();
		OverlimitBlast_sr.enabled = false;
		OverlimitBackground_sr.enabled = false;
		
		dmgNumber = OverlimitDMG_Damage;
		StartCoroutine(ShowDamage());
		
		AOA = true;
		EnemyAI_.isHit = false;
		turn.isRound1 = false;
	}
	
	
	
	/// <summary>
	/// The attack sprite replaces the player for 1.4 s; then vanish steps swap back. The enemy's
	/// hit flag is cleared in TrunksRageATK1_2, before the damage in TrunksRageATK1_3.
	/// </summary>
	public virtual void TrunksRageATK1()
	{
		Player_sr.enabled = false;
		Attack1_sr.enabled = true;
		Attack1_anim.Play("TrunksRageAttack_1");
		EnemyAI_.isHit = true;
		Instantiate(AttackSound, transform.position, transform.rotation);
		Invoke("TrunksRageATK1_1", 1.4f);
	}
	
	public virtual void TrunksRageATK1_1()
	{
		Attack1_anim.Play("TrunksRageVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("TrunksRageATK1_2", 0.25f);
	}
	
	public virtual void TrunksRageATK1_2()
	{
		Player_sr.enabled = true;
		Attack1_sr.enabled = false;
		PlayerAnim.Play("TrunksRageVanish");
		EnemyAI_.isHit = false;
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("TrunksRageATK1_3", 0.25f);
	}	
	
	public virtual void TrunksRageATK1_3()
	{
		PlayerAnim.Play("Empty");
		Attack1_anim.Play("Empty");
		dmgNumber = Attack1_Damage;
		StartCoroutine(ShowDamage());
		if(Upgrade4 == true)
			StartCoroutine(AuraAttack());
		AOA = true;
		turn.isRound1 = false;
	}
	
	public virtual void TrunksRageSpecial1()
	{
		PlayerAnim.Play("TrunksRageHeal");
		Instantiate(AuraStartSound, transform.position, transform.rotation);
		HealAura_sr.enabled = true;
		Invoke("TrunksRageSpecial1_1", 2);
	}
	
	public virtual void TrunksRageSpecial1_1()
	{
		PlayerAnim.Play("Empty");
		HealAura_sr.enabled = false;
		StartCoroutine(HealSkill());
	}
	
	/// <summary>
	/// The extra blue aura is looked up by name here and again in TrunksRageSpecial2_1, which turns
	/// it off after 2 s and starts AuraSkill.
	/// </summary>
	public virtual void TrunksRageSpecial2()
	{
		GameObject BlueAuraRage = GameObject.Find("BlueAuraRage");
		SpriteRenderer BlueAuraRage_sr = (SpriteRenderer)BlueAuraRage.GetComponent(typeof(SpriteRenderer));
		PlayerAnim.Play("TrunksRageCharge");
		Instantiate(AuraStartSound, transform.position, transform.rotation);
		BlueAuraRage_sr.enabled = true;
		Aura_sr.enabled = true;
		Invoke("TrunksRageSpecial2_1", 2);
	}
	
	public virtual void TrunksRageSpecial2_1()
	{
		GameObject BlueAuraRage = GameObject.Find("BlueAuraRage");
		SpriteRenderer BlueAuraRage_sr = (SpriteRenderer)BlueAuraRage.GetComponent(typeof(SpriteRenderer));
		BlueAuraRage_sr.enabled = false;
		Aura_sr.enabled = false;
		PlayerAnim.Play("Empty");
		
		StartCoroutine(AuraSkill());
		AOA = true;
	}
	
	/// <summary>
	/// Three timers from this call: the skill sound at 1 s, the fire flash at 1.8 s for 0.9 s, and
	/// TrunksRageSKL1_1 at 3.2 s. After that, two 0.25 s steps bring the player back and apply
	/// Skill1_Damage.
	/// </summary>
	public virtual void TrunksRageSKL1()
	{
		Player_sr.enabled = false;
		Attack2_sr.enabled = true;
		Attack2_anim.Play("TrunksRageAttack2");
		EnemyAI_.isHit = true;
		Instantiate(FlySound, transform.position, transform.rotation);
		Player_sr.enabled = false;
		Invoke("TrunksRageSKL1_1", 3.2f);
		Invoke("SoundSKL1", 1f);
		Invoke("FireSKL1", 1.8f);
	}
	
	/// <summary>
	/// The fire sprite is found by name on each call, so the object named "TrunksRageFire_0" must
	/// be active when this runs.
	/// </summary>
	public virtual void FireSKL1()
	{
		GameObject Fire = GameObject.Find("TrunksRageFire_0");
		SpriteRenderer Fire_Sr = (SpriteRenderer)Fire.GetComponent(typeof(SpriteRenderer));
		Fire_Sr.enabled = true;
		Invoke("FireSKL1_1", 0.9f);
	}
	
	public virtual void FireSKL1_1()
	{
		GameObject Fire = GameObject.Find("TrunksRageFire_0");
		SpriteRenderer Fire_Sr = (SpriteRenderer)Fire.GetComponent(typeof(SpriteRenderer));
		Fire_Sr.enabled = false;
	}	
	
	public virtual void SoundSKL1()
		=> Instantiate(TrunksSkill1Sound, transform.position, transform.rotation);
	
		
	public virtual void TrunksRageSKL1_1()
	{
		Attack2_sr.enabled = false;
		Attack2_anim.Play("TrunksRageAttack2");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("TrunksRageSKL1_2", 0.25f);
	}
	
	public virtual void TrunksRageSKL1_2()
	{
		Player_sr.enabled = true;
		PlayerAnim.Play("TrunksRageVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("TrunksRageSKL1_3", 0.25f);
	}
	
	public virtual void TrunksRageSKL1_3()
	{
		PlayerAnim.Play("Empty");
		Attack2_anim.Play("Empty");
		dmgNumber = Skill1_Damage;
		StartCoroutine(ShowDamage());
		EnemyAI_.isHit = false;
		AOA = true;
		turn.isRound1 = false;
	}
	

	/// <summary>
	/// Schedules twelve energy-ball shots every 0.1 s from 0.15 s to 1.25 s, then TrunksRageSKL2_1
	/// at 2 s applies one Skill2_Damage roll for the whole barrage.
	/// </summary>
	public virtual void TrunksRageSKL2()
	{
		Invoke("TrunksRageSKL2Shot", 0.15f);
		Invoke("TrunksRageSKL2Shot", 0.25f);
		Invoke("TrunksRageSKL2Shot", 0.35f);
		Invoke("TrunksRageSKL2Shot", 0.45f);
		Invoke("TrunksRageSKL2Shot", 0.55f);
		Invoke("TrunksRageSKL2Shot", 0.65f);
		Invoke("TrunksRageSKL2Shot", 0.75f);
		Invoke("TrunksRageSKL2Shot", 0.85f);
		Invoke("TrunksRageSKL2Shot", 0.95f);
		Invoke("TrunksRageSKL2Shot", 1.05f);
		Invoke("TrunksRageSKL2Shot", 1.15f);
		Invoke("TrunksRageSKL2Shot", 1.25f);
		Invoke("TrunksRageSKL2_1", 2);
	}
	
	public virtual void TrunksRageSKL2Shot()
	{
		n = UnityEngine.Random.Range(1, 3);
		
		
		if(n == 1)
			Instantiate(EnergyBalls1, transform.position, transform.rotation);
		if(n == 2)
			Instantiate(EnergyBalls2, transform.position, transform.rotation);
	}
	
	public virtual void TrunksRageSKL2_1()
	{
		PlayerAnim.Play("Empty");
		dmgNumber = Skill2_Damage;
		StartCoroutine(ShowDamage());
		EnemyAI_.isHit = false;
		AOA = true;
		
		turn.isRound1 = false;
	}

	/// <summary>
	/// RageTrunks overlimit, run 0.5 s after the request. The aura shows for 1 s, two attack
	/// animations play, then a 3.5 s beam, and two 0.5 s cleanup steps come before the damage,
	/// about 8 s in all.
	/// </summary>
	public virtual void TrunksRageOverlimit()
	{
		Aura_sr.enabled = true;
		Instantiate(AuraStartSound, transform.position, transform.rotation);
		GameObject BlueAuraRage = GameObject.Find("BlueAuraRage");
		SpriteRenderer BlueAuraRage_sr = (SpriteRenderer)BlueAuraRage.GetComponent(typeof(SpriteRenderer));
		BlueAuraRage_sr.enabled = true;
		Invoke("TrunksRageOverlimit_1", 1);
	}
	
	public virtual void TrunksRageOverlimit_1()
	{
		PlayerAnim.Play("TrunksRageOver1");
		SFX();
		Invoke("TrunksRageOverlimit_2", 1.5f);
	}
	
	public virtual void TrunksRageOverlimit_2()
	{
		PlayerAnim.Play("TrunksRageAttack3");
		SFX();
		Invoke("TrunksRageOverlimit_3", 0.5f);
	}
	
	/// <summary>
	/// Turns off the lightning that the request enabled, starts the beam, and swaps the blue aura
	/// for the two fire auras for the beam's duration.
	/// </summary>
	public virtual void TrunksRageOverlimit_3()
	{
		GameObject Lightening = GameObject.Find("Lightening");
		SpriteRenderer Lightening_sr = (SpriteRenderer)Lightening.GetComponent(typeof(SpriteRenderer)); 
		AudioSource audio = (AudioSource)Lightening.GetComponent(typeof(AudioSource)); 
		Lightening_sr.enabled = false;
		audio.enabled = false;
		Beam_sr.enabled = true;
		Beam_anim.Play("BigFinalFlash");
		EnemyAI_.isHit = true;
		Instantiate(BlastWaveSound, transform.position, transform.rotation);
		PlayerAnim.Play("TrunksRageOver2");
		Aura_sr.enabled = false;
		
		GameObject BlueAuraRage = GameObject.Find("BlueAuraRage");
		SpriteRenderer BlueAuraRage_sr = (SpriteRenderer)BlueAuraRage.GetComponent(typeof(SpriteRenderer));
		BlueAuraRage_sr.enabled = false;
		
		GameObject BlueAuraRageFire = GameObject.Find("BlueAuraRageFire");
		SpriteRenderer BlueAuraRageFire_sr = (SpriteRenderer)BlueAuraRageFire.GetComponent(typeof(SpriteRenderer));
		BlueAuraRageFire_sr.enabled = true; 
		
		GameObject YellowAuraRageFire = GameObject.Find("YellowAuraRageFire");
		SpriteRenderer YellowAuraRageFire_sr = (SpriteRenderer)YellowAuraRageFire.GetComponent(typeof(SpriteRenderer));
		YellowAuraRageFire_sr.enabled = true; 
		
		Invoke("TrunksRageOverlimit_4", 3.5f);
	}
	
	public virtual void TrunksRageOverlimit_4()
	{
		PlayerAnim.Play("Empty");
		Beam_sr.enabled = false;
		Beam_anim.Play("Empty");
		Aura_sr.enabled = true;
		
		GameObject BlueAuraRage = GameObject.Find("BlueAuraRage");
		SpriteRenderer BlueAuraRage_sr = (SpriteRenderer)BlueAuraRage.GetComponent(typeof(SpriteRenderer));
		BlueAuraRage_sr.enabled = true;
		
		GameObject BlueAuraRageFire = GameObject.Find("BlueAuraRageFire");
		SpriteRenderer BlueAuraRageFire_sr = (SpriteRenderer)BlueAuraRageFire.GetComponent(typeof(SpriteRenderer));
		BlueAuraRageFire_sr.enabled = false; 
		
		GameObject YellowAuraRageFire = GameObject.Find("YellowAuraRageFire");
		SpriteRenderer YellowAuraRageFire_sr = (SpriteRenderer)YellowAuraRageFire.GetComponent(typeof(SpriteRenderer));
		YellowAuraRageFire_sr.enabled = false; 
		
		Invoke("TrunksRageOverlimit_5", 0.5f);
	}

	public virtual void TrunksRageOverlimit_5()
	{
		OverlimitBackground_sr.enabled = false;
		Aura_sr.enabled = false;
		
		GameObject BlueAuraRage = GameObject.Find("BlueAuraRage");
		SpriteRenderer BlueAuraRage_sr = (SpriteRenderer)BlueAuraRage.GetComponent(typeof(SpriteRenderer));
		BlueAuraRage_sr.enabled = false;
		
		Invoke("TrunksRageOverlimit_6", 0.5f);
	}
	
	/// <summary>
	/// Clears turn.isRound1 before the damage is rolled. ShowDamage subtracts the HP during its
	/// StartCoroutine call, so both changes happen in the same frame.
	/// </summary>
	public virtual void TrunksRageOverlimit_6()
	{
		EnemyAI_.isHit = false;
		turn.isRound1 = false;
		
		dmgNumber = OverlimitDMG_Damage;
		StartCoroutine(ShowDamage());
		
		AOA = true;
	}
	
	/// <summary>
	/// The attack sprite replaces the player for 1 s, then two 0.25 s vanish steps swap back before
	/// the damage and the optional Upgrade4 aura gain.
	/// </summary>
	public virtual void VegitoAttack1()
	{
		Player_sr.enabled = false;
		Attack1_sr.enabled = true;
		Attack1_anim.Play("VegitoAttack1");
		EnemyAI_.isHit = true;
		Instantiate(AttackSound, transform.position, transform.rotation);
		Invoke("VegitoAttack1_1", 1);
	}
	
	public virtual void VegitoAttack1_1()
	{
		Attack1_anim.Play("VegitoVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("VegitoAttack1_2", 0.25f);
	}
	
	public virtual void VegitoAttack1_2()
	{
		Player_sr.enabled = true;
		Attack1_sr.enabled = false;
		Instantiate(TPSound, transform.position, transform.rotation);
		PlayerAnim.Play("VegitoVanish");
		Invoke("VegitoAttack1_3", 0.25f);
	}
	
	public virtual void VegitoAttack1_3()
	{
		PlayerAnim.Play("Empty");
		EnemyAI_.isHit = false;
		turn.isRound1 = false;
		
		dmgNumber = Attack1_Damage;
		if(Upgrade4 == true)
			StartCoroutine(AuraAttack());
		StartCoroutine(ShowDamage());
		AOA = true;
	}
	
	/// <summary>
	/// Aura charge for 2 s, then AuraSkill; reached from Spec2.
	/// </summary>
	public virtual void VegitoSpecial1()
	{
		PlayerAnim.Play("VegitoCharge");
		Instantiate(AuraStartSound, transform.position, transform.rotation);
		Aura_sr.enabled = true;
		Invoke("VegitoSpecial1_1", 2);
	}
	
	public virtual void VegitoSpecial1_1()
	{
		Aura_sr.enabled = false;
		PlayerAnim.Play("Empty");
		StartCoroutine(AuraSkill());
		AOA = true;
	}
	
	/// <summary>
	/// Heal charge for 2 s, then HealSkill; reached from Spec1.
	/// </summary>
	public virtual void VegitoSpecial2()
	{
		HealAura_sr.enabled = true;
		PlayerAnim.Play("VegitoHeal");
		Instantiate(AuraStartSound, transform.position, transform.rotation);
		Invoke("VegitoSpecial2_1", 2);
	}
	
	public virtual void VegitoSpecial2_1()
	{
		HealAura_sr.enabled = false;
		PlayerAnim.Play("Empty");
		StartCoroutine(HealSkill());
	}
	
	public virtual void VegitoSkl1()
	{
		PlayerAnim.Play("VegitoAttack2");
		SFX();
		Invoke("VegitoSkl1_1", 0.5f);
	}
	
	/// <summary>
	/// Marks the enemy as hit and schedules twelve shots between 0.15 s and 1.5 s in the order
	/// listed. VegitoSkl1_2 at 2 s then applies one Skill1_Damage roll.
	/// </summary>
	public virtual void VegitoSkl1_1()
	{
		EnemyAI_.isHit = true;
		Invoke("VegitoSkl1Fire", 0.15f);
		Invoke("VegitoSkl1Fire", 0.25f);
		Invoke("VegitoSkl1Fire", 0.35f);
		Invoke("VegitoSkl1Fire", 0.45f);
		Invoke("VegitoSkl1Fire", 0.55f);
		Invoke("VegitoSkl1Fire", 0.65f);
		Invoke("VegitoSkl1Fire", 0.75f);
		Invoke("VegitoSkl1Fire", 0.85f);
		Invoke("VegitoSkl1Fire", 0.95f);
		Invoke("VegitoSkl1Fire", 1.5f);
		Invoke("VegitoSkl1Fire", 1.15f);
		Invoke("VegitoSkl1Fire", 1.25f);
		Invoke("VegitoSkl1_2", 2);
	}
	
	/// <summary>
	/// Each shot rolls 1 or 2 and spawns the matching energy-ball prefab, as in the other barrages.
	/// </summary>
	public virtual void VegitoSkl1Fire()
	{
		n = UnityEngine.Random.Range(1, 3);
		
		if(n == 1)
			Instantiate(EnergyBalls1, transform.position, transform.rotation);
		if(n == 2)
			Instantiate(EnergyBalls2, transform.position, transform.rotation);
	}
	
	public virtual void VegitoSkl1_2()
	{
		PlayerAnim.Play("Empty");
		EnemyAI_.isHit = false;
		turn.isRound1 = false;
		
		dmgNumber = Skill1_Damage;
		StartCoroutine(ShowDamage());
		AOA = true;
	}
	
	/// <summary>
	/// Two ball prefabs are spawned at 1 s and 1.5 s. At 2.4 s Vegito vanishes into two hit sprites
	/// of 0.5 s each, joined by 0.25 s vanish steps, and after a final 1 s pause the damage lands.
	/// </summary>
	public virtual void VegitoSkl2()
	{
		PlayerAnim.Play("VegitoAttack3");
		SFX();
		Invoke("VegitoSkl2Fire1", 1);
		Invoke("VegitoSkl2Fire2", 1.5f);
		Invoke("VegitoSkl2_1", 2.4f);
		EnemyAI_.isHit = true;
	}
	
	public virtual void VegitoSkl2Fire1()
	{
		Instantiate(VBall1, transform.position, transform.rotation);
	}
	
	public virtual void VegitoSkl2Fire2()
	{
		Instantiate(VBall2, transform.position, transform.rotation);
	}
	
	public virtual void VegitoSkl2_1()
	{
		Instantiate(TPSound, transform.position, transform.rotation);
		PlayerAnim.Play("VegitoVanish");
		Invoke("VegitoSkl2_2", 0.25f);
	}
	
	public virtual void VegitoSkl2_2()
	{
		Player_sr.enabled = false;
		VegitoHit2_sr.enabled = true;
		VegitoHit2_anim.Play("VegitoHit2");
		Instantiate(VBallFire1, transform.position, transform.rotation);
		Instantiate(PunchSound, transform.position, transform.rotation);
		Invoke("VegitoSkl2_3", 0.5f);
	}
	
	public virtual void VegitoSkl2_3()
	{
		Instantiate(TPSound, transform.position, transform.rotation);
		VegitoHit2_anim.Play("VegitoVanish");
		Invoke("VegitoSkl2_4", 0.25f);
	}
	
	public virtual void VegitoSkl2_4()
	{
		VegitoHit1_sr.enabled = true;
		VegitoHit1_anim.Play("VegitoHit1");
		VegitoHit2_sr.enabled = false;
		VegitoHit2_anim.Play("VegitoHit2");
		Instantiate(KickSound, transform.position, transform.rotation);
		Instantiate(VBallFire2, transform.position, transform.rotation);
		Invoke("VegitoSkl2_5", 0.5f);
	}
	
	public virtual void VegitoSkl2_5()
	{
		Instantiate(TPSound, transform.position, transform.rotation);
		VegitoHit1_anim.Play("VegitoVanish");
		Invoke("VegitoSkl2_6", 0.25f);
	}	
	
	public virtual void VegitoSkl2_6()
	{
		VegitoHit1_sr.enabled = false;
		VegitoHit1_anim.Play("Empty");
		
		Player_sr.enabled = true;
		PlayerAnim.Play("Empty");
		Invoke("VegitoSkl2_7", 1);
	}
	
	public virtual void VegitoSkl2_7()
	{
		EnemyAI_.isHit = false;
		turn.isRound1 = false;
		
		dmgNumber = Skill2_Damage;
		StartCoroutine(ShowDamage());
		AOA = true;
	}
	/// <summary>
	/// Vegito overlimit: a 0.5 s teleport, a 4 s punch combo, two vanish steps, a 2 s charge, a 0.5
	/// s windup, a 4 s beam with the five yl sprites, and a 1 s cooldown, about 12.5 s in all.
	/// </summary>
	public virtual void VegitoOverlimit()
	{
		PlayerAnim.Play("VegitoTP");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("VegitoOverlimit_1", 0.5f);
	}
	
	public virtual void VegitoOverlimit_1()
	{
		Player_sr.enabled = false;
		Attack2_sr.enabled = true;
		EnemyAI_.isHit = true;
		Instantiate(ManyPunchesSound, transform.position, transform.rotation);
		Attack2_anim.Play("VegitoOver1");
		Invoke("VegitoOverlimit_2", 4);
	}
	
	public virtual void VegitoOverlimit_2()
	{
		Attack2_anim.Play("VegitoVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("VegitoOverlimit_3", 0.25f);
	}
	
	public virtual void VegitoOverlimit_3()
	{
		Attack2_sr.enabled = false;
		Player_sr.enabled = true;
		PlayerAnim.Play("VegitoVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("VegitoOverlimit_4", 0.25f);
	}
	
	public virtual void VegitoOverlimit_4()
	{
		PlayerAnim.Play("VegitoCharge");
		Aura_sr.enabled = true;
		Instantiate(AuraStartSound, transform.position, transform.rotation);
		Invoke("VegitoOverlimit_5", 2);
	}
	
	public virtual void VegitoOverlimit_5()
	{
		PlayerAnim.Play("VegitoOver2");
		SFX();
		Aura_sr.enabled = false;
		Invoke("VegitoOverlimit_6", 0.5f);
	}
	
	/// <summary>
	/// The beam, the fire aura and all five yl sprites are switched on together here and switched
	/// off together in VegitoOverlimit_7.
	/// </summary>
	public virtual void VegitoOverlimit_6()
	{
		Instantiate(BlastSound, transform.position, transform.rotation);
		AuraFire_sr.enabled = true;
		Beam_sr.enabled = true;
		yl1_sr.enabled = true;
		yl2_sr.enabled = true;
		yl3_sr.enabled = true;
		yl4_sr.enabled = true;
		yl5_sr.enabled = true;
		Beam_anim.Play("VegitoBeam");
		Invoke("VegitoOverlimit_7", 4);
	}
	
	public virtual void VegitoOverlimit_7()
	{
		Aura_sr.enabled = true;
		AuraFire_sr.enabled = false;
		Beam_sr.enabled = false;
		yl1_sr.enabled = false;
		yl2_sr.enabled = false;
		yl3_sr.enabled = false;
		yl4_sr.enabled = false;
		yl5_sr.enabled = false;
		Beam_anim.Play("Empty");
		PlayerAnim.Play("Empty");
		SFX();
		Invoke("VegitoOverlimit_8", 1);
	}
	
	public virtual void VegitoOverlimit_8()
	{
		OverlimitBackground_sr.enabled = false;
		Aura_sr.enabled = false;
		EnemyAI_.isHit = false;
		turn.isRound1 = false;
		dmgNumber = OverlimitDMG_Damage;
		StartCoroutine(ShowDamage());
		AOA = true;
	}
	
	//	RageTrunks's Overlimit_2
	
	public virtual void RTOverLimitAttack2()
	{
		// RageTrunks' second overlimit, reached from OverLimitAttack2: 1 s of opening animation,
		// 0.3 s more, a 6.6 s aura with its sound, a 4 s blast, and a 2 s pause, about 13.9 s
		// before the damage.
		PlayerAnim.Play("VTOverlimit1");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("RTOverLimitAttack2_1", 1);
	}
	
	public virtual void RTOverLimitAttack2_1()
	{
		PlayerAnim.Play("VTOverlimit2");
		SFX();
		Invoke("RTOverLimitAttack2_2", 0.3f);
	}
	
	public virtual void RTOverLimitAttack2_2()
	{
		Instantiate(AuraStartSound, transform.position, transform.rotation);
		pAura_sr.enabled = true;
		Instantiate(OverlimitSound, transform.position, transform.rotation);
		Invoke("RTOverLimitAttack2_3", 6.6f);
	}
	
	public virtual void RTOverLimitAttack2_3()
	{
		PlayerAnim.Play("VTOverlimit3");
		pAura_sr.enabled = false;
		pAuraFire_sr.enabled = true;
		// Uses OverlimitBlast_sr, which Start only fetches for RageTrunks when Has2TeamMate is
		// set.
		OverlimitBlast_sr.enabled = true;
		Invoke("RTOverLimitAttack2_4", 4);
	}
	
	public virtual void RTOverLimitAttack2_4()
	{
		OverlimitBackground_sr.enabled = false;
		pAuraFire_sr.enabled = false;
		OverlimitBlast_sr.enabled = false;
		PlayerAnim.Play("Empty");
		Invoke("RTOverLimitAttack2_5", 2);
	}
	
	public virtual void RTOverLimitAttack2_5()
	{
		AOA = true;
		EnemyAI_.isHit = false;
		turn.isRound1 = false;
		
		// This move is the only one that rolls Overlimit2DMG_Damage; it does not get the Upgrade6
		// increase that OverlimitDMG_Damage receives in Start.
		dmgNumber = Overlimit2DMG_Damage;
		StartCoroutine(ShowDamage());
	}
}
