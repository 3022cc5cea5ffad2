/*
 * Runs a computer-controlled opponent in a turn-based fight. One component type covers several
 * fighters, chosen by the inspector flags isBlack, SSJ2Goku, isBlackRose, isZamasu, isMergedZamasu
 * and isMergedZamasu2. Start looks up scene objects by name for each flag that is set. Update then
 * runs every frame: it tracks HP thresholds, refreshes the HP text, reacts to hits and, while
 * myround is true, calls RandomAttack. RandomAttack rolls a number and offers it to every attack
 * of the active fighter; the attack that matches clears myround and runs a timed chain of Invoke
 * steps or a coroutine, which ends in ShowDamage (lowering the player's HP slider) and
 * round.isRound2 = false. Dead runs once when HP reaches zero: it either loads the next scene or,
 * for a tag-team pair, hides this fighter and reports it to EnemyManager.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


/// <summary>
/// Start and Update run one block for each fighter flag that is true, and the Update block of a
/// flag uses references fetched by that flag's Start block, so every flag depends on its own setup
/// there.
/// </summary>
[System.Serializable]
public class EnemyAI : MonoBehaviour
{
	public GameObject BlastFireSound;

	public GameObject BlastChargeSound;

	public GameObject FireBall;

	/// <summary>
	/// When true, Heal restores 1.5 percent of MaxHP instead of 5; with MaxHP 1000 that is 15
	/// instead of 50.
	/// </summary>
	public bool lowHeal;

	/// <summary>
	/// Gates BlackDoAttack and ZamasuDoAttack; the tag-team attacks clear it and ShowDamage sets it
	/// again 1.5 seconds after the damage text appears.
	/// </summary>
	public bool allowAttack;

	/// <summary>
	/// Compared in Update and Dead with fixed level names to choose which MenuButtons unlock flag
	/// to set; it is not read from the loaded scene.
	/// </summary>
	public string SceneName;

	public string HealAnim;

	/// <summary>
	/// When true, Start fetches EnemyManager from the object named "Enemys" and the EnemyAI on
	/// TeamMate; the Black Rose and Zamasu code reads both.
	/// </summary>
	public bool canSwitch;

	[HideInInspector]
	public GameObject BtnManager;

	[HideInInspector]
	public ButtonManager_ BtnManagerScript;

	/// <summary>
	/// Animator state played on defeat by both merged fighters in Update and by the tag-team pair
	/// in Dead.
	/// </summary>
	public string DeadAnimation;

	public bool isBlackRose;

	public bool isBlack;

	public bool SSJ2Goku;

	public bool isZamasu;

	public bool isMergedZamasu;

	public bool isMergedZamasu2;

	/// <summary>
	/// Read by Update as a hit signal: a change from false to true starts the fighter's hit
	/// reaction once, and the change back runs notHit.
	/// </summary>
	public bool isHit;

	[HideInInspector]
	public Animator anim;

	[HideInInspector]
	public SpriteRenderer hit;

	public GameObject hitOBJ;

	[HideInInspector]
	public SpriteRenderer Enemy_sr;

	[HideInInspector]
	public Slider HP;

	public GameObject EnemyHP;

	public GameObject MaxText;

	[HideInInspector]
	public Text MaxHPText;

	public GameObject hpText;

	[HideInInspector]
	public Text hpValue;

	/// <summary>
	/// Becomes the HP slider's maxValue and starting value in Start, and is the base for the 90, 60
	/// and 30 percent thresholds and for the heal amount.
	/// </summary>
	public float MaxHP;

	public GameObject Attack;

	[HideInInspector]
	public SpriteRenderer blk;

	/// <summary>
	/// While true, Update calls RandomAttack every frame; each attack or heal that starts clears
	/// it, so a roll that starts nothing is simply rolled again on the next frame.
	/// </summary>
	public bool myround;

	[HideInInspector]
	public Animator atkAnim;

	public GameObject roundSystem;

	[HideInInspector]
	public RoundSystem round;

	/// <summary>
	/// Current roll: 1 to 3 select a normal attack, 4 selects Heal and 5 selects the ultimate. The
	/// checks use exact float equality, which holds because Random.Range with int arguments returns
	/// whole numbers.
	/// </summary>
	public float AttackNumber = 2f;

	public string VanishAnimation;

	public string Atk2_FirstAnim;

	public GameObject KiBlastDown;

	public GameObject KiBlastUp;

	/// <summary>
	/// Holds 1 or 2, rerolled every frame by the Black, Black Rose and Zamasu Update blocks; each
	/// scheduled ki blast reads it at the moment it fires, so blasts of one attack can go up or
	/// down independently.
	/// </summary>
	[HideInInspector]
	public float KiBlastUPDown;

	/// <summary>
	/// Damage bases handed to ShowDamage through dmgNumber; each attack chain picks one of the
	/// four, and every ultimate uses Atk4_Damage.
	/// </summary>
	public int Atk1_Damage;

	public int Atk2_Damage;

	public int Atk3_Damage;

	public int Atk4_Damage;

	public string PlayerName;

	public Player PlayerScript;

	[HideInInspector]
	public GameObject playerOBJ;

	public GameObject TPSound;

	public GameObject Attack1Sound;

	public GameObject purpleBlast;

	[HideInInspector]
	public SpriteRenderer purpleBlast_sr;

	[HideInInspector]
	public Animator purpleBlast_anim;

	public GameObject BlastSound;

	public GameObject AuraCharge;

	public GameObject AuraFire;

	[HideInInspector]
	public SpriteRenderer AuraCharge_sr;

	[HideInInspector]
	public SpriteRenderer AuraFire_sr;

	public GameObject AuraStartSound;

	[HideInInspector]
	public bool hitNow = true;

	[HideInInspector]
	public bool allowATK3;

	public GameObject Attack1GO;

	[HideInInspector]
	public SpriteRenderer Attack1GO_sr;

	[HideInInspector]
	public Animator Attack1GO_anim;

	public GameObject AttackSound;

	public GameObject yellowBlasts;

	public GameObject smalKameha;

	public SpriteRenderer smalKameha_sr;

	public Animator smalKameha_anim;

	public GameObject BeamSound;

	/// <summary>
	/// Scene loaded by Dead for the fighters that do not fight as a tag team, after their 2 second
	/// defeat delay.
	/// </summary>
	public string NextLevel = "CutScene2";

	/// <summary>
	/// Lets Goku's third attack run only after attack 1 or 2 has set it; the third attack clears it
	/// again, so that attack cannot open the fight.
	/// </summary>
	[HideInInspector]
	public bool allowATK3_GOKUSSJ2;

	public float HPforNextLevel;

	public GameObject ATK2OBJ;

	[HideInInspector]
	public SpriteRenderer ATK2OBJ_sr;

	[HideInInspector]
	public Animator ATK2OBJ_anim;

	/// <summary>
	/// Roll from 1 to 10 for the tag-team fighters: 1 to 9 lead to an attack and 10 to a switch, a
	/// one-in-ten chance each turn frame.
	/// </summary>
	[HideInInspector]
	public float switchNow;

	[HideInInspector]
	public GameObject EnemyManager_;

	[HideInInspector]
	public EnemyManager EnemyManagerScript;

	[HideInInspector]
	public bool s = true;

	public GameObject Attack2;

	[HideInInspector]
	public SpriteRenderer Attack2_sr;

	[HideInInspector]
	public Animator Attack2_anim;

	/// <summary>
	/// Partner fighter in tag-team mode; its HP slider decides whether a switch is allowed, whether
	/// Zamasu's combined ultimate may run and whether both fighters are down.
	/// </summary>
	public GameObject TeamMate;

	[HideInInspector]
	public EnemyAI TeamMateScript;

	/// <summary>
	/// Gates the third attack of Black Rose, Zamasu and both merged fighters; that attack clears it
	/// and attacks 1 and 2 set it again.
	/// </summary>
	[HideInInspector]
	public bool allowStrongAttack;

	/// <summary>
	/// Set the first time the Black fighter's HP reaches zero, so its defeat animation and Dead are
	/// started only once.
	/// </summary>
	public bool b;

	/// <summary>
	/// Cleared on the first run of Dead; any later start of the coroutine ends at once, which keeps
	/// the per-frame StartCoroutine(Dead()) calls in Update from repeating the defeat sequence.
	/// </summary>
	[HideInInspector]
	public bool allowDead = true;

	/// <summary>
	/// Prefabs spawned at this fighter's position by the Black Rose ultimate (RB to RB6) and, all
	/// nine in turn, by the first merged fighter's third attack.
	/// </summary>
	public GameObject RB;

	public GameObject RB1;

	public GameObject RB2;

	public GameObject RB3;

	public GameObject RB4;

	public GameObject RB5;

	public GameObject RB6;

	public GameObject RB7;

	public GameObject RB8;

	/// <summary>
	/// The three effect prefabs SFX chooses between at random.
	/// </summary>
	public GameObject sfx1;

	public GameObject sfx2;

	public GameObject sfx3;

	public bool a = true;

	/// <summary>
	/// Base damage passed from an attack chain to ShowDamage; it has to be set before ShowDamage
	/// starts because the coroutine reads it on its first step.
	/// </summary>
	public float dmgNumber;

	public GameObject ZBball;

	/// <summary>
	/// Its spawn flag is raised by the Black Rose ultimate and by the first merged fighter's second
	/// attack.
	/// </summary>
	public ExplosionSpawn ExplosionSpawn_;

	/// <summary>
	/// Charges for the ultimate attacks: Update adds one each time HP first drops below 90, 60 and
	/// 30 percent, so at most three are earned. Each ultimate needs at least one and spends one.
	/// </summary>
	public float t;

	/// <summary>
	/// Cleared after a heal and set again whenever an attack starts, so Heal cannot run twice
	/// without an attack between.
	/// </summary>
	public bool allowHeal;

	/// <summary>
	/// A1 to A3 gate attacks 1 to 3. Each attack clears its own flag and sets the other two, so the
	/// same normal attack never runs twice in a row, and a roll that hits a blocked attack is
	/// rerolled on the next frame.
	/// </summary>
	public bool A1 = true;

	public bool A2 = true;

	public bool A3 = true;

	/// <summary>
	/// u1 to u3 make each of the 90, 60 and 30 percent thresholds add to t only once.
	/// </summary>
	public bool u1 = true;

	public bool u2 = true;

	public bool u3 = true;

	/// <summary>
	/// Heals left; Start sets it to 6 and each heal spends one.
	/// </summary>
	public int HealAmount;

	public bool y = true;

	/// <summary>
	/// Resets the per-fight counters and gates, then fills in references for each fighter flag that
	/// is set. Every GameObject.Find result is used at once, so a name missing from the scene
	/// throws here and leaves the later blocks unrun.
	/// </summary>
	public virtual void Start()
	{
		HealAmount = 6;
		u1 = true;
		u2 = true;
		u3 = true;
		allowHeal = true;
		allowAttack = true;
		allowStrongAttack = true;
		// Tag-team fighters need the enemy manager to report switches and deaths, and the
		// partner's script to read its HP.
		if (canSwitch == true)
		{
			EnemyManager_ = GameObject.Find("Enemys");
			EnemyManagerScript = (EnemyManager)EnemyManager_.GetComponent(typeof(EnemyManager));
			TeamMateScript = (EnemyAI)TeamMate.GetComponent(typeof(EnemyAI));
		}
		// char_1 names the player's fighter object; Update looks it up again every frame.
		BtnManager = GameObject.Find("ButtonManager_");
		BtnManagerScript = (ButtonManager_)BtnManager.GetComponent(typeof(ButtonManager_));
		PlayerName = BtnManagerScript.char_1;
		// Black fighter setup: it is the only block that fetches the separate hit sprite
		// "GokuBlackHitet" and the Attack object's renderer and animator.
		if (isBlack == true)
		{
			Attack1GO_sr = (SpriteRenderer)Attack1GO.GetComponent(typeof(SpriteRenderer));
			Attack1GO_anim = (Animator)Attack1GO.GetComponent(typeof(Animator));
			AuraCharge_sr = (SpriteRenderer)AuraCharge.GetComponent(typeof(SpriteRenderer));
			AuraFire_sr = (SpriteRenderer)AuraFire.GetComponent(typeof(SpriteRenderer));
			purpleBlast_sr = (SpriteRenderer)purpleBlast.GetComponent(typeof(SpriteRenderer));
			purpleBlast_anim = (Animator)purpleBlast.GetComponent(typeof(Animator));
			playerOBJ = GameObject.Find(PlayerName);
			PlayerScript = (Player)playerOBJ.GetComponent(typeof(Player));
			roundSystem = GameObject.Find("GameManager_");
			round = (RoundSystem)roundSystem.GetComponent(typeof(RoundSystem));
			blk = (SpriteRenderer)Attack.GetComponent(typeof(SpriteRenderer));
			MaxText = GameObject.Find("MaxHP");
			MaxHPText = (Text)MaxText.GetComponent(typeof(Text));
			atkAnim = (Animator)Attack.GetComponent(typeof(Animator));
			hpText = GameObject.Find("hpValue");
			hpValue = (Text)hpText.GetComponent(typeof(Text));
			EnemyHP = GameObject.Find("EnemyHP");
			HP = (Slider)EnemyHP.GetComponent(typeof(Slider));
			anim = (Animator)gameObject.GetComponent(typeof(Animator));
			hitOBJ = GameObject.Find("GokuBlackHitet");
			hit = (SpriteRenderer)hitOBJ.GetComponent(typeof(SpriteRenderer));
			Enemy_sr = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
			// The slider starts full; every threshold and death check in Update reads HP.value.
			HP.maxValue = MaxHP;
			HP.value = MaxHP;
			Debug.Log("Everythingclear");
		}
		if (SSJ2Goku == true)
		{
			AuraCharge_sr = (SpriteRenderer)AuraCharge.GetComponent(typeof(SpriteRenderer));
			Enemy_sr = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
			EnemyHP = GameObject.Find("EnemyHP");
			HP = (Slider)EnemyHP.GetComponent(typeof(Slider));
			Attack1GO = GameObject.Find("GokuAttack1");
			Attack1GO_sr = (SpriteRenderer)Attack1GO.GetComponent(typeof(SpriteRenderer));
			Attack1GO_anim = (Animator)Attack1GO.GetComponent(typeof(Animator));
			roundSystem = GameObject.Find("GameManager_");
			round = (RoundSystem)roundSystem.GetComponent(typeof(RoundSystem));
			MaxText = GameObject.Find("MaxHP");
			MaxHPText = (Text)MaxText.GetComponent(typeof(Text));
			hpText = GameObject.Find("hpValue");
			hpValue = (Text)hpText.GetComponent(typeof(Text));
			HP.maxValue = MaxHP;
			HP.value = MaxHP;
			anim = (Animator)gameObject.GetComponent(typeof(Animator));
			playerOBJ = GameObject.Find(PlayerName);
			PlayerScript = (Player)playerOBJ.GetComponent(typeof(Player));
			smalKameha_sr = (SpriteRenderer)smalKameha.GetComponent(typeof(SpriteRenderer));
			smalKameha_anim = (Animator)smalKameha.GetComponent(typeof(Animator));
		}
		if (isBlackRose == true)
		{
			AuraCharge_sr = (SpriteRenderer)AuraCharge.GetComponent(typeof(SpriteRenderer));
			purpleBlast_sr = (SpriteRenderer)purpleBlast.GetComponent(typeof(SpriteRenderer));
			purpleBlast_anim = (Animator)purpleBlast.GetComponent(typeof(Animator));
			ATK2OBJ_sr = (SpriteRenderer)ATK2OBJ.GetComponent(typeof(SpriteRenderer));
			ATK2OBJ_anim = (Animator)ATK2OBJ.GetComponent(typeof(Animator));
			Attack1GO_sr = (SpriteRenderer)Attack1GO.GetComponent(typeof(SpriteRenderer));
			Attack1GO_anim = (Animator)Attack1GO.GetComponent(typeof(Animator));
			Enemy_sr = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
			EnemyHP = GameObject.Find("EnemyHP");
			HP = (Slider)EnemyHP.GetComponent(typeof(Slider));
			roundSystem = GameObject.Find("GameManager_");
			round = (RoundSystem)roundSystem.GetComponent(typeof(RoundSystem));
			MaxText = GameObject.Find("MaxHP");
			MaxHPText = (Text)MaxText.GetComponent(typeof(Text));
			hpText = GameObject.Find("hpValue");
			hpValue = (Text)hpText.GetComponent(typeof(Text));
			HP.maxValue = MaxHP;
			HP.value = MaxHP;
			anim = (Animator)gameObject.GetComponent(typeof(Animator));
			// PlayerScript is not fetched in this block; Update assigns it each frame before it
			// can call RandomAttack.
			playerOBJ = GameObject.Find(PlayerName);
		}
		if (isZamasu == true)
		{
			AuraCharge_sr = (SpriteRenderer)AuraCharge.GetComponent(typeof(SpriteRenderer));
			Attack2_sr = (SpriteRenderer)Attack2.GetComponent(typeof(SpriteRenderer));
			Attack2_anim = (Animator)Attack2.GetComponent(typeof(Animator));
			Attack1GO_sr = (SpriteRenderer)Attack1GO.GetComponent(typeof(SpriteRenderer));
			Attack1GO_anim = (Animator)Attack1GO.GetComponent(typeof(Animator));
			Enemy_sr = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
			// Zamasu reads its own slider and texts, the names ending in e2, so the two tag-team
			// fighters show separate HP.
			EnemyHP = GameObject.Find("EnemyHPe2");
			HP = (Slider)EnemyHP.GetComponent(typeof(Slider));
			roundSystem = GameObject.Find("GameManager_");
			round = (RoundSystem)roundSystem.GetComponent(typeof(RoundSystem));
			MaxText = GameObject.Find("MaxHPe2");
			MaxHPText = (Text)MaxText.GetComponent(typeof(Text));
			hpText = GameObject.Find("hpValuee2");
			hpValue = (Text)hpText.GetComponent(typeof(Text));
			HP.maxValue = MaxHP;
			HP.value = MaxHP;
			anim = (Animator)gameObject.GetComponent(typeof(Animator));
			playerOBJ = GameObject.Find(PlayerName);
		}
		if (isMergedZamasu == true)
		{
			AuraCharge_sr = (SpriteRenderer)AuraCharge.GetComponent(typeof(SpriteRenderer));
			Attack1GO_sr = (SpriteRenderer)Attack1GO.GetComponent(typeof(SpriteRenderer));
			Attack1GO_anim = (Animator)Attack1GO.GetComponent(typeof(Animator));
			Enemy_sr = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
			EnemyHP = GameObject.Find("EnemyHP");
			HP = (Slider)EnemyHP.GetComponent(typeof(Slider));
			roundSystem = GameObject.Find("GameManager_");
			round = (RoundSystem)roundSystem.GetComponent(typeof(RoundSystem));
			MaxText = GameObject.Find("MaxHP");
			MaxHPText = (Text)MaxText.GetComponent(typeof(Text));
			hpText = GameObject.Find("hpValue");
			hpValue = (Text)hpText.GetComponent(typeof(Text));
			HP.maxValue = MaxHP;
			HP.value = MaxHP;
			anim = (Animator)gameObject.GetComponent(typeof(Animator));
			playerOBJ = GameObject.Find(PlayerName);
		}
		if (isMergedZamasu2 == true)
		{
			purpleBlast_anim = (Animator)purpleBlast.GetComponent(typeof(Animator));
			purpleBlast_sr = (SpriteRenderer)purpleBlast.GetComponent(typeof(SpriteRenderer));
			AuraCharge_sr = (SpriteRenderer)AuraCharge.GetComponent(typeof(SpriteRenderer));
			Attack1GO_sr = (SpriteRenderer)Attack1GO.GetComponent(typeof(SpriteRenderer));
			Attack1GO_anim = (Animator)Attack1GO.GetComponent(typeof(Animator));
			Enemy_sr = (SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer));
			EnemyHP = GameObject.Find("EnemyHP");
			HP = (Slider)EnemyHP.GetComponent(typeof(Slider));
			roundSystem = GameObject.Find("GameManager_");
			round = (RoundSystem)roundSystem.GetComponent(typeof(RoundSystem));
			MaxText = GameObject.Find("MaxHP");
			MaxHPText = (Text)MaxText.GetComponent(typeof(Text));
			hpText = GameObject.Find("hpValue");
			hpValue = (Text)hpText.GetComponent(typeof(Text));
			HP.maxValue = MaxHP;
			HP.value = MaxHP;
			anim = (Animator)gameObject.GetComponent(typeof(Animator));
			playerOBJ = GameObject.Find(PlayerName);
		}
	}

	/// <summary>
	/// Runs every frame: threshold checks first, then the player lookup, then the block of each
	/// fighter flag that is set.
	/// </summary>
	public virtual void Update()
	{
		// With MaxHP 1000 the thresholds are 900, 600 and 300. Once HP.value drops below one of
		// them, t gains a charge and the matching u flag is cleared. A single hit from 1000 to 250
		// passes all three in one frame and adds three charges.
		if (!(HP.value >= MaxHP / 100 * 90f) && u1 == true)
		{
			t++;
			u1 = false;
		}
		if (!(HP.value >= MaxHP / 100 * 60f) && u2 == true)
		{
			t++;
			u2 = false;
		}
		if (!(HP.value >= MaxHP / 100 * 30f) && u3 == true)
		{
			t++;
			u3 = false;
		}
		// Looked up again each frame so that PlayerScript follows whichever fighter char_1
		// currently names.
		PlayerName = BtnManagerScript.char_1;
		playerOBJ = GameObject.Find(PlayerName);
		PlayerScript = (Player)playerOBJ.GetComponent(typeof(Player));
		if (SSJ2Goku == true)
		{
			// This runs every frame while HP is zero; allowDead keeps Dead from running its
			// sequence more than once.
			if (!(HP.value > 0f))
			{
				anim.Play("GokuDead");
				StartCoroutine(Dead());
			}
			MaxHPText.text = MaxHP.ToString();
			hpValue.text = HP.value.ToString();
			// The attack roll happens only while alive and while it is this fighter's turn.
			if (!(HP.value <= 0f) && myround == true)
			{
				RandomAttack();
			}
			// hitNow turns the level of isHit into a single start and a single end of the hit
			// reaction.
			if (isHit == true && hitNow == true)
			{
				anim.Play("GokuSSj2Block");
				hitNow = false;
			}
			if (isHit == false && hitNow == false)
			{
				hitNow = true;
				notHit();
			}
		}
		if (isBlack == true)
		{
			if (!(HP.value > 0f) && !b)
			{
				b = true;
				anim.Play("GokuBlackDeafeated");
				StartCoroutine(Dead());
			}
			// Random.Range with int arguments excludes the maximum, so this gives 1 or 2.
			KiBlastUPDown = UnityEngine.Random.Range(1, 3);
			MaxHPText.text = MaxHP.ToString();
			hpValue.text = HP.value.ToString();
			if (!(HP.value <= 0f) && myround == true)
			{
				RandomAttack();
			}
			// The Black fighter swaps to a separate hit sprite and hides its own instead of
			// playing an animation; notHit and reset undo both.
			if (isHit == true && hitNow == true)
			{
				hit.enabled = true;
				Enemy_sr.enabled = false;
				hitNow = false;
			}
			if (isHit == false && hitNow == false)
			{
				notHit();
				hitNow = true;
			}
		}
		if (isMergedZamasu == true)
		{
			if (!(HP.value > 0f))
			{
				anim.Play(DeadAnimation);
				StartCoroutine(Dead());
			}
			MaxHPText.text = MaxHP.ToString();
			hpValue.text = HP.value.ToString();
			if (!(HP.value <= 0f) && myround == true)
			{
				RandomAttack();
			}
			if (isHit == true && hitNow == true)
			{
				anim.Play("Merged");
				hitNow = false;
			}
			if (isHit == false && hitNow == false)
			{
				hitNow = true;
				notHit();
			}
		}
		if (isBlackRose == true)
		{
			KiBlastUPDown = UnityEngine.Random.Range(1, 3);
			if (!(HP.value > 0f))
			{
				StartCoroutine(Dead());
			}
			// When both fighters are down, this sets only the static MenuButtons flag for the
			// level named in SceneName. The same check runs on both partners.
			if (!(HP.value > 0f) && !(TeamMateScript.HP.value > 0f))
			{
				if (SceneName == "Level_4")
				{
					MenuButtons.open4 = true;
				}
				if (SceneName == "Level_5")
				{
					MenuButtons.open5 = true;
				}
				StartCoroutine(Dead());
			}
			MaxHPText.text = MaxHP.ToString();
			hpValue.text = HP.value.ToString();
			if (!(HP.value <= 0f) && myround == true)
			{
				RandomAttack();
			}
			if (isHit == true && hitNow == true)
			{
				anim.Play("BlackRoseHittet");
				hitNow = false;
			}
			if (isHit == false && hitNow == false)
			{
				hitNow = true;
				notHit();
			}
		}
		if (isZamasu == true)
		{
			KiBlastUPDown = UnityEngine.Random.Range(1, 3);
			if (!(HP.value > 0f))
			{
				StartCoroutine(Dead());
			}
			if (!(HP.value > 0f) && !(TeamMateScript.HP.value > 0f))
			{
				if (SceneName == "Level_4")
				{
					MenuButtons.open4 = true;
				}
				if (SceneName == "Level_5")
				{
					MenuButtons.open5 = true;
				}
				StartCoroutine(Dead());
			}
			MaxHPText.text = MaxHP.ToString();
			hpValue.text = HP.value.ToString();
			if (!(HP.value <= 0f) && myround == true)
			{
				RandomAttack();
			}
			if (isHit == true && hitNow == true)
			{
				anim.Play("ZamasuHittet");
				hitNow = false;
			}
			if (isHit == false && hitNow == false)
			{
				hitNow = true;
				notHit();
			}
		}
		// Same frame steps as the first merged fighter, with its own hit animation.
		if (isMergedZamasu2 == true)
		{
			if (!(HP.value > 0f))
			{
				anim.Play(DeadAnimation);
				StartCoroutine(Dead());
			}
			MaxHPText.text = MaxHP.ToString();
			hpValue.text = HP.value.ToString();
			if (!(HP.value <= 0f) && myround == true)
			{
				RandomAttack();
			}
			if (isHit == true && hitNow == true)
			{
				anim.Play("MergedZamasu2Hittet");
				hitNow = false;
			}
			if (isHit == false && hitNow == false)
			{
				hitNow = true;
				notHit();
			}
		}
	}

	/// <summary>
	/// Random.Range(1, 4) with int arguments gives 1, 2 or 3, and each value spawns one of the
	/// three effect prefabs at this fighter's position.
	/// </summary>
	public virtual void SFX()
	{
		float rand = UnityEngine.Random.Range(1, 4);
		if (rand == 1f)
		{
			Instantiate(sfx1, transform.position, transform.rotation);
		}
		if (rand == 2f)
		{
			Instantiate(sfx2, transform.position, transform.rotation);
		}
		if (rand == 3f)
		{
			Instantiate(sfx3, transform.position, transform.rotation);
		}
	}

	/// <summary>
	/// Rolls the final damage from dmgNumber, applies it to the player's slider, and shows the
	/// number for 1.5 seconds before reopening allowAttack.
	/// </summary>
	public virtual IEnumerator ShowDamage()
	{
		GameObject DamageText_Player = GameObject.Find("dmgText_Player");
		Text dmgText = (Text)DamageText_Player.GetComponent(typeof(Text));
		Animator T_anim = (Animator)DamageText_Player.GetComponent(typeof(Animator));
		// Example with dmgNumber 40: percentageOfDamage is (int)2 = 2 and MaxDMG is 47. The float
		// overload of Random.Range returns 40 to 47, and the int cast truncates, so the hit is 40
		// to 46, with 47 only on the exact maximum.
		int percentageOfDamage = (int)(dmgNumber / 100f * 5f);
		int MaxDMG = (int)(dmgNumber + percentageOfDamage + 5f);
		int giveDMG = (int)UnityEngine.Random.Range(dmgNumber, MaxDMG);
		// The Unity slider clamps the value to its own minimum and maximum.
		PlayerScript.hpSlider.value -= giveDMG;
		dmgText.enabled = true;
		dmgText.text = giveDMG.ToString();
		T_anim.Play("DamagedTextPlayerAnim");
		yield return new WaitForSeconds(1.5f);
		dmgText.enabled = false;
		T_anim.Play("Empty");
		// Reopens the tag-team attack gate only once the damage text has finished.
		allowAttack = true;
		Debug.Log("precentDamage " + percentageOfDamage + " MaxDMG " + MaxDMG + " giveDMG " + giveDMG);
	}

	public virtual IEnumerator Dead()
	{
		// Stops the repeated starts coming from Update once the sequence has begun.
		if (!allowDead)
		{
			yield break;
		}
		allowDead = false;
		// Each fighter that ends the level waits 2 seconds so its defeat animation can play before
		// the scene changes.
		if (isMergedZamasu2 == true)
		{
			yield return new WaitForSeconds(2f);
			Application.LoadLevel(NextLevel);
		}
		if (isMergedZamasu == true)
		{
			yield return new WaitForSeconds(2f);
			if (SceneName == "Level_6")
			{
				MenuButtons.open6 = true;
				// Persists the unlock; with open6 just set to true this always stores 1.
				PlayerPrefs.SetInt("open6", (!MenuButtons.open6) ? 0 : 1);
			}
			Application.LoadLevel(NextLevel);
		}
		if (SSJ2Goku == true)
		{
			yield return new WaitForSeconds(2f);
			if (SceneName == "Level_2")
			{
				MenuButtons.open2 = true;
				PlayerPrefs.SetInt("open2", (!MenuButtons.open2) ? 0 : 1);
			}
			Application.LoadLevel(NextLevel);
		}
		if (isBlack == true)
		{
			yield return new WaitForSeconds(2f);
			if (SceneName == "DemoScene")
			{
				MenuButtons.open1 = true;
				PlayerPrefs.SetInt("open1", (!MenuButtons.open1) ? 0 : 1);
			}
			if (SceneName == "Level_3")
			{
				MenuButtons.open3 = true;
				PlayerPrefs.SetInt("open3", (!MenuButtons.open3) ? 0 : 1);
			}
			Application.LoadLevel(NextLevel);
		}
		// The tag-team fighters do not change scene: they vanish and report to EnemyManager
		// through p1Dead or p2Dead.
		if (isBlackRose == true)
		{
			anim.Play(DeadAnimation);
			yield return new WaitForSeconds(2f);
			anim.Play("BlackRoseVanish");
			yield return new WaitForSeconds(0.25f);
			Enemy_sr.enabled = false;
			EnemyManagerScript.p1Dead = true;
		}
		if (isZamasu == true)
		{
			anim.Play(DeadAnimation);
			yield return new WaitForSeconds(2f);
			anim.Play("ZamasuVanish");
			yield return new WaitForSeconds(0.25f);
			Enemy_sr.enabled = false;
			EnemyManagerScript.p2Dead = true;
		}
		// Once both sliders are at or below zero, the defeat animation is played again after the
		// vanish.
		if ((isZamasu == true || isBlackRose == true) && !(HP.value > 0f) && !(TeamMateScript.HP.value > 0f))
		{
			anim.Play(DeadAnimation);
		}
	}

	/// <summary>
	/// Acts only on a roll of 4 while heals remain. Below half HP, with allowHeal set, it ends the
	/// turn, plays the aura for 2 seconds, adds the heal and shows the amount in green for 1.5
	/// seconds.
	/// </summary>
	public virtual IEnumerator Heal()
	{
		if (AttackNumber == 4f && HealAmount > 0)
		{
			if (!(HP.value >= MaxHP / 2f) && allowHeal == true)
			{
				myround = false;
				HealAmount--;
				GameObject DamageText_Enemy = GameObject.Find("dmgText_Enemy");
				Text dmgText = (Text)DamageText_Enemy.GetComponent(typeof(Text));
				Animator T_anim = (Animator)DamageText_Enemy.GetComponent(typeof(Animator));
				anim.Play(HealAnim);
				AuraCharge_sr.enabled = true;
				Instantiate(AuraStartSound, transform.position, transform.rotation);
				yield return new WaitForSeconds(2f);
				if (lowHeal == true)
				{
					// MaxHP 1000 gives 15 here and 50 in the other branch; the slider clamps at
					// its maxValue.
					HP.value += MaxHP / 100f * 1.5f;
				}
				else
				{
					HP.value += MaxHP / 100f * 5f;
				}
				AuraCharge_sr.enabled = false;
				anim.Play("Empty");
				yield return new WaitForSeconds(0.5f);
				// The shared enemy damage text is turned green for the heal and set back to white
				// at the end.
				dmgText.color = Color.green;
				if (lowHeal == true)
				{
					dmgText.text = (MaxHP / 100f * 1.5f).ToString();
				}
				else
				{
					dmgText.text = (MaxHP / 100f * 5f).ToString();
				}
				dmgText.enabled = true;
				T_anim.Play("DamagedTextEnemyAnim");
				yield return new WaitForSeconds(1.5f);
				dmgText.enabled = false;
				T_anim.Play("Empty");
				// Ends the enemy turn the same way each attack chain does.
				round.isRound2 = false;
				dmgText.color = Color.white;
				allowHeal = false;
			}
			else if (!(HP.value <= MaxHP / 2f))
			{
				// Above half HP the roll is rerolled at once. At exactly half, or below half while
				// allowHeal is clear, nothing starts, and Update rolls again on the next frame
				// because myround is still true.
				RandomAttack();
			}
		}
	}

	/// <summary>
	/// Rolls and offers the result to every attack of the active fighter. Each attack checks
	/// AttackNumber itself, so only the attack whose number matches the roll starts. Heal is
	/// started on every call and returns unless the roll is 4.
	/// </summary>
	public virtual void RandomAttack()
	{
		// switchNow is rolled for every fighter but read only by the tag-team ones.
		switchNow = UnityEngine.Random.Range(1, 11);
		if (isMergedZamasu2 == true)
		{
			// 1 to 5: attacks 1 to 3, Heal on 4, ultimate on 5.
			AttackNumber = UnityEngine.Random.Range(1, 6);
			if (A1 == true)
			{
				MZ2Atk1();
			}
			if (A2 == true)
			{
				MZ2Atk2();
			}
			if (A3 == true)
			{
				MZ2Atk3();
			}
			StartCoroutine(MZ2Atk4());
			StartCoroutine(Heal());
		}
		if (isBlack == true)
		{
			AttackNumber = UnityEngine.Random.Range(1, 6);
			if (A1 == true)
			{
				Atk_1();
			}
			if (A2 == true)
			{
				Atk2();
			}
			if (A3 == true)
			{
				Atk4();
			}
			// The Black ultimate has no A flag; it needs only a roll of 5 and t above zero.
			Atk3();
			StartCoroutine(Heal());
		}
		if (SSJ2Goku == true)
		{
			// Goku has no ultimate, so the roll is 1 to 4, and 4 goes to Heal.
			AttackNumber = UnityEngine.Random.Range(1, 5);
			if (A1 == true)
			{
				Atk1_SSJ2Goku();
			}
			if (A2 == true)
			{
				Atk2_SSJ2Goku();
			}
			if (A3 == true)
			{
				Atk3_SSJ2Goku();
			}
			StartCoroutine(Heal());
		}
		if (isMergedZamasu == true)
		{
			AttackNumber = UnityEngine.Random.Range(1, 6);
			if (A1 == true)
			{
				Atk1_MergedZamasu();
			}
			if (A2 == true)
			{
				Atk2_MergedZamasu();
			}
			if (A3 == true)
			{
				Atk3_MergedZamasu();
			}
			StartCoroutine(Atk5_MergedZamasu());
			StartCoroutine(Heal());
		}
		if (isBlackRose == true)
		{
			// Rolls 1 to 9 all attack; only 10 switches.
			if (switchNow == 1f)
			{
				BlackDoAttack();
			}
			if (switchNow == 2f)
			{
				BlackDoAttack();
			}
			if (switchNow == 3f)
			{
				BlackDoAttack();
			}
			if (switchNow == 4f)
			{
				BlackDoAttack();
			}
			if (switchNow == 5f)
			{
				BlackDoAttack();
			}
			if (switchNow == 6f)
			{
				BlackDoAttack();
			}
			if (switchNow == 7f)
			{
				BlackDoAttack();
			}
			if (switchNow == 8f)
			{
				BlackDoAttack();
			}
			if (switchNow == 9f)
			{
				BlackDoAttack();
			}
			if (switchNow == 10f)
			{
				Debug.Log("SwitchNumber = " + switchNow);
				Switch();
			}
		}
		if (isZamasu == true)
		{
			if (switchNow == 1f)
			{
				ZamasuDoAttack();
			}
			if (switchNow == 2f)
			{
				ZamasuDoAttack();
			}
			if (switchNow == 3f)
			{
				ZamasuDoAttack();
			}
			if (switchNow == 4f)
			{
				ZamasuDoAttack();
			}
			if (switchNow == 5f)
			{
				ZamasuDoAttack();
			}
			if (switchNow == 6f)
			{
				ZamasuDoAttack();
			}
			if (switchNow == 7f)
			{
				ZamasuDoAttack();
			}
			if (switchNow == 8f)
			{
				ZamasuDoAttack();
			}
			if (switchNow == 9f)
			{
				ZamasuDoAttack();
			}
			// Zamasu switches only while the partner has more than 1 HP; otherwise a 10 starts
			// nothing and the next frame rolls again.
			if (switchNow == 10f && !(TeamMateScript.HP.value <= 1f))
			{
				Debug.Log("SwitchNumber = " + switchNow);
				Switch();
			}
		}
	}

	/// <summary>
	/// Same roll and attack offer as the other fighters, but skipped while allowAttack is false, so
	/// a new attack waits until the previous one's damage text has finished.
	/// </summary>
	public virtual void ZamasuDoAttack()
	{
		Debug.Log("SwitchNumber = " + switchNow);
		if (allowAttack == true)
		{
			AttackNumber = UnityEngine.Random.Range(1, 6);
			if (A1 == true)
			{
				Atk_1_Zamasu();
			}
			if (A2 == true)
			{
				Atk_2_Zamasu();
			}
			if (A3 == true)
			{
				Atk_3_Zamasu();
			}
			StartCoroutine(Atk_5_Zamasu());
			StartCoroutine(Heal());
		}
	}

	/// <summary>
	/// Black Rose counterpart of ZamasuDoAttack, with its own attacks and its ultimate on 5.
	/// </summary>
	public virtual void BlackDoAttack()
	{
		Debug.Log("SwitchNumber = " + switchNow);
		if (allowAttack == true)
		{
			AttackNumber = UnityEngine.Random.Range(1, 6);
			if (A1 == true)
			{
				Atk_1_BlackRose();
			}
			if (A2 == true)
			{
				Atk_2_BlackRose();
			}
			if (A3 == true)
			{
				Atk_3_BlackRose();
			}
			StartCoroutine(Atk_4_blackrose());
			StartCoroutine(Heal());
		}
	}

	/// <summary>
	/// If the partner is alive, this ends this fighter's turn and raises switchedEnemy on
	/// EnemyManager. Otherwise it rerolls through RandomAttack, which may roll 10 and come back
	/// here.
	/// </summary>
	public virtual void Switch()
	{
		if (!(TeamMateScript.HP.value <= 0f))
		{
			myround = false;
			Debug.Log("SWITCH WORKED!!");
			EnemyManagerScript.switchedEnemy = true;
		}
		else
		{
			RandomAttack();
		}
	}

	/// <summary>
	/// Goku's third attack: after a 0.3 second wind-up the beam shows for 2 seconds, then
	/// Atk3_Damage is applied.
	/// </summary>
	public virtual void Atk3_SSJ2Goku()
	{
		if (AttackNumber == 3f && allowATK3_GOKUSSJ2 == true)
		{
			A1 = true;
			A2 = true;
			A3 = false;
			allowHeal = true;
			myround = false;
			allowATK3_GOKUSSJ2 = false;
			SFX();
			anim.Play("GokuSmalKamehameha");
			// Invoke calls by method name, so renaming any chained step breaks the chain silently.
			Invoke("Atk3_SSJ2Goku_1", 0.3f);
		}
	}

	public virtual void Atk3_SSJ2Goku_1()
	{
		Instantiate(BeamSound, transform.position, transform.rotation);
		smalKameha_sr.enabled = true;
		smalKameha_anim.Play("BlueBeam");
		PlayerScript.isHit = true;
		Invoke("Atk3_SSJ2Goku_2", 2f);
	}

	public virtual void Atk3_SSJ2Goku_2()
	{
		anim.Play("Empty");
		smalKameha_sr.enabled = false;
		smalKameha_anim.Play("Empty");
		PlayerScript.isHit = false;
		dmgNumber = Atk3_Damage;
		StartCoroutine(ShowDamage());
		round.isRound2 = false;
	}

	public virtual void Atk2_SSJ2Goku()
	{
		if (AttackNumber == 2f)
		{
			A1 = true;
			A2 = false;
			A3 = true;
			allowHeal = true;
			myround = false;
			allowATK3_GOKUSSJ2 = true;
			anim.Play("GokuSSj2Attack2");
			// One blast now and twelve more every 0.1 seconds up to 1.2 seconds, 13 in all;
			// Atk2_SSJ2Goku_2 is scheduled for the same 1.2 seconds to end the attack.
			Atk2_SSJ2Goku_1();
			PlayerScript.isHit = true;
			Invoke("Atk2_SSJ2Goku_1", 0.1f);
			Invoke("Atk2_SSJ2Goku_1", 0.2f);
			Invoke("Atk2_SSJ2Goku_1", 0.3f);
			Invoke("Atk2_SSJ2Goku_1", 0.4f);
			Invoke("Atk2_SSJ2Goku_1", 0.5f);
			Invoke("Atk2_SSJ2Goku_1", 0.6f);
			Invoke("Atk2_SSJ2Goku_1", 0.7f);
			Invoke("Atk2_SSJ2Goku_1", 0.8f);
			Invoke("Atk2_SSJ2Goku_1", 0.9f);
			Invoke("Atk2_SSJ2Goku_1", 1f);
			Invoke("Atk2_SSJ2Goku_1", 1.1f);
			Invoke("Atk2_SSJ2Goku_1", 1.2f);
			Invoke("Atk2_SSJ2Goku_2", 1.2f);
		}
	}

	public virtual void Atk2_SSJ2Goku_1()
	{
		Instantiate(yellowBlasts, transform.position, transform.rotation);
	}

	public virtual void Atk2_SSJ2Goku_2()
	{
		anim.Play("Empty");
		PlayerScript.isHit = false;
		dmgNumber = Atk2_Damage;
		StartCoroutine(ShowDamage());
		round.isRound2 = false;
	}

	/// <summary>
	/// Goku's first attack: vanish, a 1 second strike shown on Attack1GO, vanish back, then damage,
	/// about 1.75 seconds in all.
	/// </summary>
	public virtual void Atk1_SSJ2Goku()
	{
		if (AttackNumber == 1f)
		{
			A1 = false;
			A2 = true;
			A3 = true;
			allowHeal = true;
			myround = false;
			allowATK3_GOKUSSJ2 = true;
			anim.Play("GokuSSj2Vanish");
			Instantiate(TPSound, transform.position, transform.rotation);
			Invoke("Atk1_SSJ2Goku_1", 0.25f);
		}
	}

	public virtual void Atk1_SSJ2Goku_1()
	{
		Enemy_sr.enabled = false;
		// The strike plays on a separate object while the fighter's own sprite is hidden; step 3
		// swaps them back.
		Attack1GO_sr.enabled = true;
		Attack1GO_anim.Play("GokuSSj2Attack1");
		PlayerScript.isHit = true;
		Instantiate(AttackSound, transform.position, transform.rotation);
		Invoke("Atk1_SSJ2Goku_2", 1f);
	}

	public virtual void Atk1_SSJ2Goku_2()
	{
		Attack1GO_anim.Play("GokuSSj2Vanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("Atk1_SSJ2Goku_3", 0.25f);
	}

	public virtual void Atk1_SSJ2Goku_3()
	{
		Attack1GO_sr.enabled = false;
		Enemy_sr.enabled = true;
		anim.Play("GokuSSj2Vanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("Atk1_SSJ2Goku_4", 0.25f);
	}

	public virtual void Atk1_SSJ2Goku_4()
	{
		anim.Play("Empty");
		dmgNumber = Atk1_Damage;
		StartCoroutine(ShowDamage());
		PlayerScript.isHit = false;
		round.isRound2 = false;
	}

	/// <summary>
	/// The Black ultimate: 6 seconds of charging, 3 seconds of purple beam, 1 second of aura, then
	/// Atk4_Damage, about 10 seconds in all.
	/// </summary>
	public virtual void Atk3()
	{
		if (AttackNumber == 5f && !(t <= 0f))
		{
			A1 = true;
			A2 = true;
			A3 = false;
			allowHeal = true;
			t--;
			myround = false;
			anim.Play("GokuBlackKameHa_charge");
			Instantiate(BlastChargeSound, transform.position, transform.rotation);
			AuraCharge_sr.enabled = true;
			Instantiate(AuraStartSound, transform.position, transform.rotation);
			// Atk3_1, Atk3_2 and Atk3_3 each schedule the next, so every step runs only after the
			// one before.
			Invoke("Atk3_1", 6f);
			allowATK3 = false;
		}
	}

	public virtual void Atk3_1()
	{
		AuraCharge_sr.enabled = false;
		AuraFire_sr.enabled = true;
		anim.Play("GokuBlackKameHa_Fire");
		Instantiate(BlastFireSound, transform.position, transform.rotation);
		PlayerScript.isHit = true;
		purpleBlast_sr.enabled = true;
		purpleBlast_anim.Play("purpleBlast");
		Invoke("Atk3_2", 3f);
	}

	/// <summary>
	/// The charge aura comes back for the last second and Atk3_3 turns it off.
	/// </summary>
	public virtual void Atk3_2()
	{
		AuraCharge_sr.enabled = true;
		AuraFire_sr.enabled = false;
		PlayerScript.isHit = false;
		purpleBlast_sr.enabled = false;
		purpleBlast_anim.Play("Empty");
		anim.Play("Empty");
		Invoke("Atk3_3", 1f);
	}

	public virtual void Atk3_3()
	{
		dmgNumber = Atk4_Damage;
		StartCoroutine(ShowDamage());
		AuraCharge_sr.enabled = false;
		round.isRound2 = false;
	}

	/// <summary>
	/// Black attack 2: five ki blasts 0.2 seconds apart starting at 1.2 seconds. At 4 seconds,
	/// reset ends the turn and Atk2Damage applies Atk2_Damage, both scheduled for the same moment.
	/// </summary>
	public virtual void Atk2()
	{
		if (AttackNumber == 2f)
		{
			A1 = true;
			A2 = false;
			A3 = true;
			allowHeal = true;
			myround = false;
			allowATK3 = true;
			Invoke("reset", 4f);
			PlayerScript.isHit = true;
			anim.Play(Atk2_FirstAnim);
			SFX();
			myround = false;
			Invoke("Atk2_Blast", 1.2f);
			Invoke("Atk2_Blast", 1.4f);
			Invoke("Atk2_Blast", 1.6f);
			Invoke("Atk2_Blast", 1.8f);
			Invoke("Atk2_Blast", 2f);
			Invoke("Atk2Damage", 4f);
		}
	}

	public virtual void Atk2Damage()
	{
		dmgNumber = Atk2_Damage;
		StartCoroutine(ShowDamage());
	}

	/// <summary>
	/// Reads KiBlastUPDown at firing time, so each blast takes whatever value Update rolled on that
	/// frame.
	/// </summary>
	public virtual void Atk2_Blast()
	{
		if (KiBlastUPDown == 1f)
		{
			Instantiate(KiBlastDown, transform.position, transform.rotation);
		}
		if (KiBlastUPDown == 2f)
		{
			Instantiate(KiBlastUp, transform.position, transform.rotation);
		}
	}

	/// <summary>
	/// Black attack 1: vanish, then Atk after 0.25 seconds, Atk1 0.35 seconds later, StopAtk after
	/// 1 second, resetAtk 0.25 seconds later with the damage, and reset 0.25 seconds after that to
	/// end the turn.
	/// </summary>
	public virtual void Atk_1()
	{
		if (AttackNumber == 1f)
		{
			A1 = false;
			A2 = true;
			A3 = true;
			allowHeal = true;
			myround = false;
			allowATK3 = true;
			Instantiate(TPSound, transform.position, transform.rotation);
			anim.Play(VanishAnimation);
			Invoke("Atk", 0.25f);
			myround = false;
		}
	}

	/// <summary>
	/// Hides the fighter; the strike is shown by the Attack object's renderer and animator in Atk1.
	/// </summary>
	public virtual void Atk()
	{
		Enemy_sr.enabled = false;
		anim.Play("New State");
		Invoke("Atk1", 0.35f);
	}

	public virtual void Atk1()
	{
		PlayerScript.isHit = true;
		blk.enabled = true;
		Instantiate(Attack1Sound, transform.position, transform.rotation);
		atkAnim.Play("BlackAttack");
		Invoke("StopAtk", 1f);
	}

	public virtual void StopAtk()
	{
		Instantiate(TPSound, transform.position, transform.rotation);
		atkAnim.Play("BlackVanish");
		Invoke("resetAtk", 0.25f);
	}

	public virtual void resetAtk()
	{
		PlayerScript.isHit = false;
		blk.enabled = false;
		Instantiate(TPSound, transform.position, transform.rotation);
		anim.Play(VanishAnimation);
		Enemy_sr.enabled = true;
		dmgNumber = Atk1_Damage;
		StartCoroutine(ShowDamage());
		Invoke("reset", 0.25f);
	}

	/// <summary>
	/// Shared end step for the Black attacks: it clears the player's hit signal, ends the turn and
	/// restores visibility, including hiding the Black hit sprite.
	/// </summary>
	public virtual void reset()
	{
		PlayerScript.isHit = false;
		round.isRound2 = false;
		anim.Play("Empty");
		Enemy_sr.enabled = true;
		hit.enabled = false;
	}

	/// <summary>
	/// Black attack 3, on a roll of 3: vanish, 1.5 seconds of strike on Attack1GO, vanish back,
	/// then Atk3_Damage.
	/// </summary>
	public virtual void Atk4()
	{
		if (AttackNumber == 3f)
		{
			A1 = true;
			A2 = true;
			A3 = false;
			allowHeal = true;
			myround = false;
			anim.Play("BlackVanish");
			Instantiate(TPSound, transform.position, transform.rotation);
			Invoke("Atk4_1", 0.25f);
		}
	}

	public virtual void Atk4_1()
	{
		Enemy_sr.enabled = false;
		Attack1GO_sr.enabled = true;
		Attack1GO_anim.Play("GokuBlackAttack4");
		PlayerScript.isHit = true;
		Instantiate(AttackSound, transform.position, transform.rotation);
		Invoke("Atk4_2", 1.5f);
	}

	public virtual void Atk4_2()
	{
		Attack1GO_anim.Play("BlackVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("Atk4_3", 0.25f);
	}

	public virtual void Atk4_3()
	{
		Attack1GO_sr.enabled = false;
		Attack1GO_anim.Play("Empty");
		Enemy_sr.enabled = true;
		Instantiate(TPSound, transform.position, transform.rotation);
		anim.Play("BlackVanish");
		Invoke("Atk4_4", 0.5f);
	}

	public virtual void Atk4_4()
	{
		PlayerScript.isHit = false;
		anim.Play("Empty");
		dmgNumber = Atk3_Damage;
		StartCoroutine(ShowDamage());
		round.isRound2 = false;
	}

	/// <summary>
	/// Runs when isHit goes back to false; only the Black fighter has a separate hit sprite to
	/// hide.
	/// </summary>
	public virtual void notHit()
	{
		Enemy_sr.enabled = true;
		if (isBlack == true)
		{
			hit.enabled = false;
		}
	}

	/// <summary>
	/// Black Rose attack 1: vanish, a 2 second strike on Attack1GO, two vanishes 0.25 seconds
	/// apart, then Atk1_Damage.
	/// </summary>
	public virtual void Atk_1_BlackRose()
	{
		if (AttackNumber == 1f)
		{
			A1 = false;
			A2 = true;
			A3 = true;
			allowHeal = true;
			allowAttack = false;
			allowStrongAttack = true;
			myround = false;
			anim.Play("BlackRoseVanish");
			Instantiate(TPSound, transform.position, transform.rotation);
			Invoke("Atk_1_BlackRose_1", 0.25f);
		}
	}

	public virtual void Atk_1_BlackRose_1()
	{
		Enemy_sr.enabled = false;
		Attack1GO_sr.enabled = true;
		Attack1GO_anim.Play("BlackRoseAtk1");
		Instantiate(Attack1Sound, transform.position, transform.rotation);
		PlayerScript.isHit = true;
		Invoke("Atk_1_BlackRose_2", 2f);
	}

	public virtual void Atk_1_BlackRose_2()
	{
		Attack1GO_anim.Play("BlackRoseVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("Atk_1_BlackRose_3", 0.25f);
	}

	public virtual void Atk_1_BlackRose_3()
	{
		Enemy_sr.enabled = true;
		Attack1GO_sr.enabled = false;
		Attack1GO_anim.Play("Empty");
		anim.Play("BlackRoseVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("Atk_1_BlackRose_4", 0.25f);
	}

	public virtual void Atk_1_BlackRose_4()
	{
		anim.Play("Empty");
		dmgNumber = Atk1_Damage;
		StartCoroutine(ShowDamage());
		PlayerScript.isHit = false;
		round.isRound2 = false;
	}

	/// <summary>
	/// Black Rose attack 2: 0.7 seconds of charge, vanish, 1.5 seconds of fire on ATK2OBJ, vanish
	/// back, then Atk2_Damage, about 2.95 seconds in all.
	/// </summary>
	public virtual void Atk_2_BlackRose()
	{
		if (AttackNumber == 2f)
		{
			A1 = true;
			A2 = false;
			A3 = true;
			allowHeal = true;
			allowAttack = false;
			myround = false;
			allowStrongAttack = true;
			anim.Play("BlackRoseAtk2charge");
			SFX();
			Invoke("Atk_2_BlackRose_1", 0.7f);
		}
	}

	public virtual void Atk_2_BlackRose_1()
	{
		anim.Play("BlackRoseVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("Atk_2_BlackRose_2", 0.25f);
	}

	public virtual void Atk_2_BlackRose_2()
	{
		Enemy_sr.enabled = false;
		ATK2OBJ_sr.enabled = true;
		PlayerScript.isHit = true;
		Instantiate(AttackSound, transform.position, transform.rotation);
		ATK2OBJ_anim.Play("BlackRoseAtk2Fire");
		Invoke("Atk_2_BlackRose_3", 1.5f);
	}

	public virtual void Atk_2_BlackRose_3()
	{
		ATK2OBJ_anim.Play("BlackRoseVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("Atk_2_BlackRose_4", 0.25f);
	}

	public virtual void Atk_2_BlackRose_4()
	{
		ATK2OBJ_sr.enabled = false;
		ATK2OBJ_anim.Play("Empty");
		Instantiate(TPSound, transform.position, transform.rotation);
		Enemy_sr.enabled = true;
		anim.Play("BlackRoseVanish");
		Invoke("Atk_2_BlackRose_5", 0.25f);
	}

	public virtual void Atk_2_BlackRose_5()
	{
		anim.Play("Empty");
		dmgNumber = Atk2_Damage;
		StartCoroutine(ShowDamage());
		PlayerScript.isHit = false;
		round.isRound2 = false;
	}

	/// <summary>
	/// Black Rose attack 3: eleven ki blasts every 0.2 seconds from 1 to 3 seconds, then at 3.6
	/// seconds a 2 second purple beam before Atk3_Damage.
	/// </summary>
	public virtual void Atk_3_BlackRose()
	{
		if (AttackNumber == 3f && allowStrongAttack == true)
		{
			A1 = true;
			A2 = true;
			A3 = false;
			allowHeal = true;
			allowAttack = false;
			myround = false;
			anim.Play("BlackRoseAtk3");
			SFX();
			Invoke("Atk_3_BlackRose_1", 1f);
			PlayerScript.isHit = true;
			Invoke("Atk_3_BlackRose_1", 1.2f);
			Invoke("Atk_3_BlackRose_1", 1.4f);
			Invoke("Atk_3_BlackRose_1", 1.6f);
			Invoke("Atk_3_BlackRose_1", 1.8f);
			Invoke("Atk_3_BlackRose_1", 2f);
			Invoke("Atk_3_BlackRose_1", 2.2f);
			Invoke("Atk_3_BlackRose_1", 2.4f);
			Invoke("Atk_3_BlackRose_1", 2.6f);
			Invoke("Atk_3_BlackRose_1", 2.8f);
			Invoke("Atk_3_BlackRose_1", 3f);
			Invoke("Atk_3_BlackRose_2", 3.6f);
			allowStrongAttack = false;
		}
	}

	public virtual void Atk_3_BlackRose_1()
	{
		if (KiBlastUPDown == 1f)
		{
			Instantiate(KiBlastDown, transform.position, transform.rotation);
		}
		if (KiBlastUPDown == 2f)
		{
			Instantiate(KiBlastUp, transform.position, transform.rotation);
		}
	}

	public virtual void Atk_3_BlackRose_2()
	{
		anim.Play("BlackRoseAtk3Fire");
		SFX();
		purpleBlast_sr.enabled = true;
		Instantiate(BeamSound, transform.position, transform.rotation);
		purpleBlast_anim.Play("smallPurpleBlast");
		Invoke("Atk_3_BlackRose_3", 2f);
	}

	public virtual void Atk_3_BlackRose_3()
	{
		PlayerScript.isHit = false;
		purpleBlast_sr.enabled = false;
		purpleBlast_anim.Play("Empty");
		SFX();
		anim.Play("Empty");
		dmgNumber = Atk3_Damage;
		StartCoroutine(ShowDamage());
		round.isRound2 = false;
	}

	/// <summary>
	/// Black Rose ultimate on a roll of 5 with a charge: about 7.9 seconds from the aura to the
	/// damage. The charge is spent at the start, and RB to RB6 are spawned along the way before the
	/// explosion flag is raised.
	/// </summary>
	public virtual IEnumerator Atk_4_blackrose()
	{
		if (AttackNumber == 5f && !(t <= 0f))
		{
			myround = false;
			allowAttack = false;
			t--;
			anim.Play("BRU1");
			AuraCharge_sr.enabled = true;
			Instantiate(AuraStartSound, transform.position, transform.rotation);
			yield return new WaitForSeconds(2f);
			anim.Play("BRU2");
			AuraCharge_sr.enabled = false;
			SFX();
			yield return new WaitForSeconds(1.5f);
			anim.Play("BRU3");
			Instantiate(RB5, transform.position, transform.rotation);
			Instantiate(RB, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.1f);
			PlayerScript.isHit = true;
			Instantiate(RB1, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.1f);
			Instantiate(RB2, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.1f);
			Instantiate(RB3, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.1f);
			Instantiate(RB4, transform.position, transform.rotation);
			yield return new WaitForSeconds(2f);
			anim.Play("BRU4");
			Instantiate(RB6, transform.position, transform.rotation);
			yield return new WaitForSeconds(1f);
			ExplosionSpawn_.spawn = true;
			yield return new WaitForSeconds(1f);
			anim.Play("Empty");
			dmgNumber = Atk4_Damage;
			StartCoroutine(ShowDamage());
			PlayerScript.isHit = false;
			round.isRound2 = false;
		}
	}

	/// <summary>
	/// Zamasu attack 1: vanish, a 1 second strike on Attack1GO, vanish back, then Atk1_Damage. The
	/// hit signal is cleared one step before the damage.
	/// </summary>
	public virtual void Atk_1_Zamasu()
	{
		if (AttackNumber == 1f)
		{
			A1 = false;
			A2 = true;
			A3 = true;
			allowHeal = true;
			allowAttack = false;
			myround = false;
			allowStrongAttack = true;
			anim.Play("ZamasuVanish");
			Instantiate(TPSound, transform.position, transform.rotation);
			Invoke("Atk_1_Zamasu_1", 0.25f);
		}
	}

	public virtual void Atk_1_Zamasu_1()
	{
		Enemy_sr.enabled = false;
		Attack1GO_sr.enabled = true;
		Instantiate(Attack1Sound, transform.position, transform.rotation);
		Attack1GO_anim.Play("ZamasuAttack1");
		PlayerScript.isHit = true;
		Invoke("Atk_1_Zamasu_2", 1f);
	}

	public virtual void Atk_1_Zamasu_2()
	{
		Attack1GO_anim.Play("ZamasuVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("Atk_1_Zamasu_3", 0.25f);
	}

	public virtual void Atk_1_Zamasu_3()
	{
		Attack1GO_anim.Play("Empty");
		Attack1GO_sr.enabled = false;
		Enemy_sr.enabled = true;
		anim.Play("ZamasuVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		PlayerScript.isHit = false;
		Invoke("Atk_1_Zamasu_4", 0.25f);
	}

	public virtual void Atk_1_Zamasu_4()
	{
		anim.Play("Empty");
		dmgNumber = Atk1_Damage;
		StartCoroutine(ShowDamage());
		round.isRound2 = false;
	}

	/// <summary>
	/// Zamasu attack 2: ten ki blasts every 0.1 seconds from 0.5 to 1.4 seconds, then Atk2_Damage
	/// at 2 seconds.
	/// </summary>
	public virtual void Atk_2_Zamasu()
	{
		if (AttackNumber == 2f)
		{
			A1 = true;
			A2 = false;
			A3 = true;
			allowHeal = true;
			allowAttack = false;
			myround = false;
			allowStrongAttack = true;
			SFX();
			anim.Play("ZamasuAttack2");
			Invoke("Atk_2_Zamasu_1", 0.5f);
			PlayerScript.isHit = true;
			Invoke("Atk_2_Zamasu_1", 0.6f);
			Invoke("Atk_2_Zamasu_1", 0.7f);
			Invoke("Atk_2_Zamasu_1", 0.8f);
			Invoke("Atk_2_Zamasu_1", 0.9f);
			Invoke("Atk_2_Zamasu_1", 1f);
			Invoke("Atk_2_Zamasu_1", 1.1f);
			Invoke("Atk_2_Zamasu_1", 1.2f);
			Invoke("Atk_2_Zamasu_1", 1.3f);
			Invoke("Atk_2_Zamasu_1", 1.4f);
			Invoke("Atk_2_Zamasu_2", 2f);
		}
	}

	public virtual void Atk_2_Zamasu_1()
	{
		if (KiBlastUPDown == 1f)
		{
			Instantiate(KiBlastDown, transform.position, transform.rotation);
		}
		if (KiBlastUPDown == 2f)
		{
			Instantiate(KiBlastUp, transform.position, transform.rotation);
		}
	}

	public virtual void Atk_2_Zamasu_2()
	{
		PlayerScript.isHit = false;
		anim.Play("Empty");
		dmgNumber = Atk2_Damage;
		StartCoroutine(ShowDamage());
		round.isRound2 = false;
	}

	/// <summary>
	/// Zamasu attack 3: the fighter is hidden and Attack2 plays the strike for 2.25 seconds; the
	/// sound is delayed 0.03 seconds through Invoke.
	/// </summary>
	public virtual void Atk_3_Zamasu()
	{
		if (AttackNumber == 3f && allowStrongAttack == true)
		{
			A1 = true;
			A2 = true;
			A3 = false;
			allowHeal = true;
			allowAttack = false;
			myround = false;
			Enemy_sr.enabled = false;
			Attack2_sr.enabled = true;
			Invoke("Atk_3_ZamasuSound", 0.03f);
			Attack2_anim.Play("ZamasuAttacke3");
			PlayerScript.isHit = true;
			Invoke("Atk_3_Zamasu_1", 2.25f);
			allowStrongAttack = false;
		}
	}

	public virtual void Atk_3_ZamasuSound()
	{
		Instantiate(AttackSound, transform.position, transform.rotation);
	}

	public virtual void Atk_3_Zamasu_1()
	{
		Attack2_sr.enabled = false;
		Attack2_anim.Play("Empty");
		Enemy_sr.enabled = true;
		anim.Play("ZamasuVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("Atk_3_Zamasu_2", 0.25f);
	}

	public virtual void Atk_3_Zamasu_2()
	{
		PlayerScript.isHit = false;
		anim.Play("Empty");
		dmgNumber = Atk3_Damage;
		StartCoroutine(ShowDamage());
		round.isRound2 = false;
	}

	/// <summary>
	/// Combined ultimate: it needs a roll of 5, a living partner and a charge. Unlike the other
	/// ultimates, it spends the charge only at the end, about 2.2 seconds after starting.
	/// </summary>
	public virtual IEnumerator Atk_5_Zamasu()
	{
		if (AttackNumber == 5f && !(TeamMateScript.HP.value <= 0f) && !(t <= 0f))
		{
			allowAttack = false;
			myround = false;
			anim.Play("Z&B5_1");
			Instantiate(TPSound, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.8f);
			anim.Play("Z&B5_2");
			yield return new WaitForSeconds(0.4f);
			SFX();
			PlayerScript.isHit = true;
			Instantiate(ZBball, transform.position, transform.rotation);
			yield return new WaitForSeconds(1f);
			PlayerScript.isHit = false;
			dmgNumber = Atk4_Damage;
			StartCoroutine(ShowDamage());
			round.isRound2 = false;
			anim.Play("Empty");
			t--;
		}
	}

	/// <summary>
	/// First merged fighter, attack 1: vanish, a 1 second strike on Attack1GO, vanish back, then
	/// Atk1_Damage.
	/// </summary>
	public virtual void Atk1_MergedZamasu()
	{
		if (AttackNumber == 1f)
		{
			A1 = false;
			A2 = true;
			A3 = true;
			allowHeal = true;
			allowStrongAttack = true;
			myround = false;
			anim.Play("MergedZamasuVanish");
			Invoke("Atk1_MergedZamasu_1", 0.25f);
			Instantiate(TPSound, transform.position, transform.rotation);
		}
	}

	public virtual void Atk1_MergedZamasu_1()
	{
		Enemy_sr.enabled = false;
		Attack1GO_sr.enabled = true;
		Attack1GO_anim.Play("MergedZamasuAttack1");
		PlayerScript.isHit = true;
		Instantiate(Attack1Sound, transform.position, transform.rotation);
		Invoke("Atk1_MergedZamasu_2", 1f);
	}

	public virtual void Atk1_MergedZamasu_2()
	{
		Attack1GO_anim.Play("MergedZamasuVanish");
		Invoke("Atk1_MergedZamasu_3", 0.25f);
		Instantiate(TPSound, transform.position, transform.rotation);
	}

	public virtual void Atk1_MergedZamasu_3()
	{
		Attack1GO_sr.enabled = false;
		Enemy_sr.enabled = true;
		anim.Play("MergedZamasuVanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("Atk1_MergedZamasu_4", 0.25f);
	}

	public virtual void Atk1_MergedZamasu_4()
	{
		anim.Play("Empty");
		dmgNumber = Atk1_Damage;
		StartCoroutine(ShowDamage());
		PlayerScript.isHit = false;
		round.isRound2 = false;
	}

	/// <summary>
	/// First merged fighter, attack 2: after 1.2 seconds, two scene lights are looked up by name,
	/// lit for 0.3 seconds and then cleared, and Atk2_Damage follows 0.3 seconds later.
	/// </summary>
	public virtual void Atk2_MergedZamasu()
	{
		if (AttackNumber == 2f)
		{
			A1 = true;
			A2 = false;
			A3 = true;
			allowHeal = true;
			allowStrongAttack = true;
			myround = false;
			anim.Play("MergedZamasuAttack2");
			Invoke("Atk2_MergedZamasu_1", 1.2f);
		}
	}

	public virtual void Atk2_MergedZamasu_1()
	{
		PlayerScript.isHit = true;
		Instantiate(AttackSound, transform.position, transform.rotation);
		GameObject LightOBJ1 = GameObject.Find("mergedzamasuLight1");
		SpriteRenderer Light_sr1 = (SpriteRenderer)LightOBJ1.GetComponent(typeof(SpriteRenderer));
		Light_sr1.enabled = true;
		GameObject LightOBJ2 = GameObject.Find("mergedzamasuLight2");
		SpriteRenderer Light_sr2 = (SpriteRenderer)LightOBJ2.GetComponent(typeof(SpriteRenderer));
		Light_sr2.enabled = true;
		Invoke("Atk2_MergedZamasu_2", 0.3f);
		ExplosionSpawn_.spawn = true;
	}

	public virtual void Atk2_MergedZamasu_2()
	{
		GameObject LightOBJ1 = GameObject.Find("mergedzamasuLight1");
		SpriteRenderer Light_sr1 = (SpriteRenderer)LightOBJ1.GetComponent(typeof(SpriteRenderer));
		Light_sr1.enabled = false;
		GameObject LightOBJ2 = GameObject.Find("mergedzamasuLight2");
		SpriteRenderer Light_sr2 = (SpriteRenderer)LightOBJ2.GetComponent(typeof(SpriteRenderer));
		Light_sr2.enabled = false;
		Invoke("Atk2_MergedZamasu_3", 0.3f);
	}

	public virtual void Atk2_MergedZamasu_3()
	{
		anim.Play("Empty");
		dmgNumber = Atk2_Damage;
		StartCoroutine(ShowDamage());
		PlayerScript.isHit = false;
		round.isRound2 = false;
	}

	/// <summary>
	/// First merged fighter, attack 3: the scene object "RedBall_0" plays while RB to RB8 are
	/// spawned every 0.1 seconds from 0.4 to 1.2 seconds. At 2 seconds it is switched off and
	/// Atk3_Damage is applied.
	/// </summary>
	public virtual void Atk3_MergedZamasu()
	{
		if (AttackNumber == 3f && allowStrongAttack == true)
		{
			A1 = true;
			A2 = true;
			A3 = false;
			allowHeal = true;
			myround = false;
			allowStrongAttack = false;
			SFX();
			anim.Play("MergedZamasuAttack33");
			PlayerScript.isHit = true;
			GameObject RB_0 = GameObject.Find("RedBall_0");
			SpriteRenderer RB_sr = (SpriteRenderer)RB_0.GetComponent(typeof(SpriteRenderer));
			Animator RB_anim = (Animator)RB_0.GetComponent(typeof(Animator));
			AudioSource RB_audio = (AudioSource)RB_0.GetComponent(typeof(AudioSource));
			RB_audio.enabled = true;
			RB_sr.enabled = true;
			RB_anim.Play("RedBall");
			Invoke("Atk3_MergedZamasu_fire", 0.4f);
			Invoke("Atk3_MergedZamasu_fire1", 0.5f);
			Invoke("Atk3_MergedZamasu_fire2", 0.6f);
			Invoke("Atk3_MergedZamasu_fire3", 0.7f);
			Invoke("Atk3_MergedZamasu_fire4", 0.8f);
			Invoke("Atk3_MergedZamasu_fire5", 0.9f);
			Invoke("Atk3_MergedZamasu_fire6", 1f);
			Invoke("Atk3_MergedZamasu_fire7", 1.1f);
			Invoke("Atk3_MergedZamasu_fire8", 1.2f);
			Invoke("Atk3_MergedZamasu_2", 2f);
		}
	}

	public virtual void Atk3_MergedZamasu_fire()
	{
		Instantiate(RB, transform.position, transform.rotation);
	}

	public virtual void Atk3_MergedZamasu_fire1()
	{
		Instantiate(RB1, transform.position, transform.rotation);
	}

	public virtual void Atk3_MergedZamasu_fire2()
	{
		Instantiate(RB2, transform.position, transform.rotation);
	}

	public virtual void Atk3_MergedZamasu_fire3()
	{
		Instantiate(RB3, transform.position, transform.rotation);
	}

	public virtual void Atk3_MergedZamasu_fire4()
	{
		Instantiate(RB4, transform.position, transform.rotation);
	}

	public virtual void Atk3_MergedZamasu_fire5()
	{
		Instantiate(RB5, transform.position, transform.rotation);
	}

	public virtual void Atk3_MergedZamasu_fire6()
	{
		Instantiate(RB6, transform.position, transform.rotation);
	}

	public virtual void Atk3_MergedZamasu_fire7()
	{
		Instantiate(RB7, transform.position, transform.rotation);
	}

	public virtual void Atk3_MergedZamasu_fire8()
	{
		Instantiate(RB8, transform.position, transform.rotation);
	}

	public virtual void Atk3_MergedZamasu_2()
	{
		GameObject RB_0 = GameObject.Find("RedBall_0");
		SpriteRenderer RB_sr = (SpriteRenderer)RB_0.GetComponent(typeof(SpriteRenderer));
		Animator RB_anim = (Animator)RB_0.GetComponent(typeof(Animator));
		AudioSource RB_audio = (AudioSource)RB_0.GetComponent(typeof(AudioSource));
		RB_audio.enabled = false;
		RB_sr.enabled = false;
		RB_anim.Play("Empty");
		anim.Play("Empty");
		dmgNumber = Atk3_Damage;
		StartCoroutine(ShowDamage());
		PlayerScript.isHit = false;
		round.isRound2 = false;
	}

	/// <summary>
	/// First merged fighter ultimate: small lightning at 0.5 seconds, the big strike at 2.1 seconds
	/// shown for 0.65 seconds, cleanup 2 seconds later and Atk4_Damage 0.4 seconds after that. The
	/// charge is spent at the start.
	/// </summary>
	public virtual IEnumerator Atk5_MergedZamasu()
	{
		if (AttackNumber == 5f && !(t <= 0f))
		{
			t--;
			myround = false;
			GameObject Lightening = GameObject.Find("LighteningMZ");
			SpriteRenderer Lightening_sr = (SpriteRenderer)Lightening.GetComponent(typeof(SpriteRenderer));
			Animator Lightening_anim = (Animator)Lightening.GetComponent(typeof(Animator));
			AudioSource Lightening_audio = (AudioSource)Lightening.GetComponent(typeof(AudioSource));
			GameObject BigLightening = GameObject.Find("BigLightening");
			SpriteRenderer BigLightening_sr = (SpriteRenderer)BigLightening.GetComponent(typeof(SpriteRenderer));
			Animator BigLightening_anim = (Animator)BigLightening.GetComponent(typeof(Animator));
			AudioSource BigLightening_audio = (AudioSource)BigLightening.GetComponent(typeof(AudioSource));
			anim.Play("MergedZamasuAttack5");
			SFX();
			yield return new WaitForSeconds(0.5f);
			Lightening_sr.enabled = true;
			Lightening_anim.Play("Lightening");
			Lightening_audio.enabled = true;
			yield return new WaitForSeconds(1.6f);
			BigLightening_sr.enabled = true;
			BigLightening_anim.Play("MergedZamasuUltimate");
			BigLightening_audio.enabled = true;
			PlayerScript.isHit = true;
			yield return new WaitForSeconds(0.65f);
			BigLightening_sr.enabled = false;
			yield return new WaitForSeconds(2f);
			anim.Play("Empty");
			BigLightening_anim.Play("Empty");
			Lightening_anim.Play("Empty");
			BigLightening_audio.enabled = false;
			Lightening_audio.enabled = false;
			BigLightening_sr.enabled = false;
			Lightening_sr.enabled = false;
			yield return new WaitForSeconds(0.4f);
			dmgNumber = Atk4_Damage;
			StartCoroutine(ShowDamage());
			PlayerScript.isHit = false;
			round.isRound2 = false;
		}
	}

	/// <summary>
	/// Second merged fighter, attack 1: vanish, a 2 second strike on Attack1GO, vanish back, then
	/// Atk1_Damage, with 0.3 second steps between.
	/// </summary>
	public virtual void MZ2Atk1()
	{
		if (AttackNumber == 1f)
		{
			A1 = false;
			A2 = true;
			A3 = true;
			allowHeal = true;
			allowStrongAttack = true;
			myround = false;
			anim.Play("MergedZamasu2Vanish");
			Instantiate(TPSound, transform.position, transform.rotation);
			Invoke("MZ2Atk1_1", 0.3f);
		}
	}

	public virtual void MZ2Atk1_1()
	{
		Enemy_sr.enabled = false;
		Attack1GO_sr.enabled = true;
		Instantiate(Attack1Sound, transform.position, transform.rotation);
		Attack1GO_anim.Play("MergedZamasu2Attack1");
		PlayerScript.isHit = true;
		Invoke("MZ2Atk1_2", 2f);
	}

	public virtual void MZ2Atk1_2()
	{
		Attack1GO_anim.Play("MergedZamasu2Vanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("MZ2Atk1_3", 0.3f);
	}

	public virtual void MZ2Atk1_3()
	{
		Enemy_sr.enabled = true;
		Attack1GO_sr.enabled = false;
		Attack1GO_anim.Play("Empty");
		anim.Play("MergedZamasu2Vanish");
		Instantiate(TPSound, transform.position, transform.rotation);
		Invoke("MZ2Atk1_4", 0.3f);
	}

	public virtual void MZ2Atk1_4()
	{
		anim.Play("Empty");
		dmgNumber = Atk1_Damage;
		StartCoroutine(ShowDamage());
		PlayerScript.isHit = false;
		round.isRound2 = false;
	}

	/// <summary>
	/// Second merged fighter, attack 2: 2 seconds of aura charge, then the fighter hides while an
	/// Attack2 prefab is spawned, and it reappears 2.7 seconds later before Atk2_Damage.
	/// </summary>
	public virtual void MZ2Atk2()
	{
		if (AttackNumber == 2f)
		{
			A1 = true;
			A2 = false;
			A3 = true;
			allowHeal = true;
			allowStrongAttack = true;
			myround = false;
			anim.Play("MergedZamasu2charge");
			AuraCharge_sr.enabled = true;
			Instantiate(AuraStartSound, transform.position, transform.rotation);
			Invoke("MZ2Atk2_1", 2f);
		}
	}

	public virtual void MZ2Atk2_1()
	{
		anim.Play("Empty");
		Enemy_sr.enabled = false;
		AuraCharge_sr.enabled = false;
		Instantiate(Attack2, transform.position, transform.rotation);
		PlayerScript.isHit = true;
		Invoke("MZ2Atk2_2", 2.7f);
	}

	public virtual void MZ2Atk2_2()
	{
		Instantiate(TPSound, transform.position, transform.rotation);
		anim.Play("MergedZamasu2Vanish");
		Enemy_sr.enabled = true;
		Invoke("MZ2Atk2_3", 0.3f);
	}

	public virtual void MZ2Atk2_3()
	{
		anim.Play("Empty");
		dmgNumber = Atk2_Damage;
		StartCoroutine(ShowDamage());
		PlayerScript.isHit = false;
		round.isRound2 = false;
	}

	/// <summary>
	/// Second merged fighter, attack 3: after 0.3 seconds the purple beam plays for 3 seconds, then
	/// Atk3_Damage.
	/// </summary>
	public virtual void MZ2Atk3()
	{
		if (AttackNumber == 3f && allowStrongAttack == true)
		{
			A1 = true;
			A2 = true;
			A3 = false;
			allowHeal = true;
			myround = false;
			allowStrongAttack = false;
			anim.Play("MergedZamasu2Attack3");
			SFX();
			Invoke("MZ2Atk3_1", 0.3f);
		}
	}

	public virtual void MZ2Atk3_1()
	{
		PlayerScript.isHit = true;
		purpleBlast_sr.enabled = true;
		purpleBlast_anim.Play("purpleBlast");
		Instantiate(BlastSound, transform.position, transform.rotation);
		Invoke("MZ2Atk3_2", 3f);
	}

	public virtual void MZ2Atk3_2()
	{
		anim.Play("Empty");
		purpleBlast_sr.enabled = false;
		SFX();
		purpleBlast_anim.Play("Empty");
		dmgNumber = Atk3_Damage;
		StartCoroutine(ShowDamage());
		PlayerScript.isHit = false;
		round.isRound2 = false;
	}

	/// <summary>
	/// Second merged fighter ultimate: ZBball spawns at once and FireBall after 0.75 seconds, with
	/// Atk4_Damage 0.8 seconds later. The charge is spent at the start.
	/// </summary>
	public virtual IEnumerator MZ2Atk4()
	{
		if (AttackNumber == 5f && !(t <= 0f))
		{
			t--;
			myround = false;
			anim.Play("MZA4_1");
			SFX();
			Instantiate(ZBball, transform.position, transform.rotation);
			yield return new WaitForSeconds(0.75f);
			anim.Play("MZ2A4_2");
			Instantiate(FireBall, transform.position, transform.rotation);
			SFX();
			PlayerScript.isHit = true;
			yield return new WaitForSeconds(0.8f);
			anim.Play("Empty");
			dmgNumber = Atk4_Damage;
			StartCoroutine(ShowDamage());
			PlayerScript.isHit = false;
			round.isRound2 = false;
		}
	}
}
