// The game's scenes, built in code as the saved Unity scenes would hold them (the scenes are not in the repository).
// Missing art is a blank placeholder: an object with a SpriteRenderer, an Animator and an AudioSource.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each scene name maps to a builder that creates new GameObjects straight into the engine's scene,
/// sets their script fields, and returns. Scripts then find one another by name, so the order of
/// creation inside a builder decides which Find and GetComponent calls succeed.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Panel moves every panel here, away from the (400, 300, 0) that Canvas gives each canvas.
	/// </summary>
	static readonly Vector3 Hidden = new Vector3(-500, -500, 0);
	/// <summary>
	/// Each builder gets the scene's own name. Battles pass it on to EnemyManager.scene,
	/// Player.Reloade and EnemyAI.SceneName. Level_4 and Level_5, the two-enemy levels, are the
	/// only ones given an EnemyManager.
	/// </summary>
	static readonly Dictionary<string, Action<string>> builders = new Dictionary<string, Action<string>>
	{
		{ "DemoScene", level => Battle(level, new[] { "Trunks" }, new[] { "Black" }) },
		{ "Level_2", level => Battle(level, new[] { "VegetaBlue" }, new[] { "SSJ2Goku" }) },
		{ "Level_3", level => Battle(level, new[] { "TrunksRage" }, new[] { "Black" }) },
		{ "Level_4", level => Battle(level, new[] { "GokuBlue", "SSJTrunks" }, new[] { "BlackRose", "Zamasu" }) },
		{ "Level_5", level => Battle(level, new[] { "GokuBlue", "TrunksRage", "VegetaBlue" }, new[] { "BlackRose", "Zamasu" }) },
		{ "Level_6", level => Battle(level, new[] { "GokuBlue", "TrunksRage", "VegetaBlue" }, new[] { "MergedZamasu" }) },
		{ "Level_7", level => Battle(level, new[] { "Vegito" }, new[] { "MergedZamasu2" }) },
		{ "Win", Win },
		{ "Upgrades", level => Upgrades() },
		{ "Reset", level => { KeptUpgrade(); new GameObject("Reset").AddComponent<deletall>(); } },
		{ "Credits", level => Credits() },
		{ "Tutorial", level => Tutorial() },
		{ "Disclaimer", level => Disclaimer() },
		{ "Title", level => Title() },
		{ "Splash", level => { GameObject splash = new GameObject("Splash"); splash.AddComponent<SplashScreen>(); splash.AddComponent<TestButoon>(); } },
		{ "CutScene", level => CutScene() },
	};

	// The scene played before the one being built (the Win screen shows the level just won).
	static string previous = "DemoScene";

	public static IEnumerable<string> Names
	{
		// Dictionary key order is not specified, so the usage message may list the scenes in any
		// order.
		get { return builders.Keys; }
	}

	public static bool Has(string scene)
	{
		// Program checks this first, because Build indexes the dictionary directly and throws
		// KeyNotFoundException for a name that is not here.
		return builders.ContainsKey(scene);
	}

	public static void Build(string scene)
	{
		// previous changes only after the builder returns, so while Win is being built it still
		// holds the level just played. For example, DemoScene then Win hands "DemoScene" to Win,
		// and previous then becomes "Win". If a builder throws, previous keeps its old value.
		builders[scene](scene);
		previous = scene;
	}

	// Fields of Player that the scripts use as parts of the fighter (sprites and effects) and fill only from the scene.
	static readonly string[] PlayerParts = { "Attack1", "Attack2", "Aura", "AuraFire", "Beam", "BurningBlast", "FinalFlashAura", "GokuBlueATK3", "GokuBlueATK3Aura", "GokuBlueATk1", "GokuBlueAttack2", "GokuBlueRedAura", "GokuBlueRedAuraF", "HealAura", "OverlimitBlast", "SSJ2TrunksAttack1", "StrongBlueAura", "StrongBlueAuraF", "TrunksSpecial", "VegetaRageCombo", "VegitoHit1", "VegitoHit2", "bigbang", "purpleBlast", "yeb", "yl1", "yl2", "yl3", "yl4", "yl5" };
	// Fields of Player that it instantiates.
	static readonly string[] PlayerPrefabs = { "AttackSound", "AuraChargeSound", "AuraStartSound", "BlastSound", "BlastWaveSound", "EnergyBalls1", "EnergyBalls2", "FinalFlashSound", "FlySound", "FlyingSound", "HeadButtSound", "KiBallChargeSound", "KickSound", "ManyPunchesSound", "OverlimitSound", "PunchSound", "Rbigbang", "SelfExplosionSound", "TPSound", "TrunksSkill1Sound", "TrunksSpecialSound", "VBall1", "VBall2", "VBallFire1", "VBallFire2", "bringBacktSwordSound", "bringoutSwordSound", "sfx1", "sfx2", "sfx3" };
	/// <summary>
	/// Field throws for any name here that is not a public GameObject field of EnemyAI.
	/// </summary>
	static readonly string[] EnemyParts = { "Attack", "ATK2OBJ", "Attack2", "AuraCharge", "AuraFire", "purpleBlast", "smalKameha" };
	static readonly string[] EnemyPrefabs = { "Attack1Sound", "AttackSound", "AuraStartSound", "BeamSound", "BlastChargeSound", "BlastFireSound", "BlastSound", "FireBall", "KiBlastDown", "KiBlastUp", "RB", "RB1", "RB2", "RB3", "RB4", "RB5", "RB6", "RB7", "RB8", "TPSound", "ZBball", "sfx1", "sfx2", "sfx3", "yellowBlasts" };
	// Objects the battle scripts find by name.
	static readonly string[] Effects = { "OverlimitBackground_Game", "OverAura", "OverLightening", "OverAuraP2", "OverLighteningP2", "OverAuraP3", "OverLighteningP3", "OverAuraTR", "Lightening", "BigLightening", "LighteningMZ", "mergedzamasuLight1", "mergedzamasuLight2", "BlueAuraRage", "BlueAuraRageFire", "YellowAuraRageFire", "TrunksRageFire_0", "RedBall_0", "VegetaAttack1_0", "GokuAttack1", "GokuBlackHitet" };

	/// <summary>
	/// The order below matters. Enemy finds ExplosionSpawn by name, and ButtonManager_ takes P1,
	/// P2, P3 and VTbutton by Find. The Enemy and TeamMate links are set only after every fighter
	/// and enemy exists.
	/// </summary>
	static void Battle(string level, string[] fighters, string[] enemies)
	{
		// Runs first, so an Upgrade_ object exists before any battle script starts.
		KeptUpgrade();
		Canvas();
		foreach (string effect in Effects)
			Part(effect);
		foreach (string panel in new[] { "SkillMenu", "Attacks", "Skill", "special", "overlim", "P1", "P2", "P3", "bars", "barsP2", "barsP3", "VTbutton" })
			Panel(panel);
		Label("rCounterT", "1");
		Label("dmgText_Enemy", "").enabled = false;
		Label("dmgText_Player", "").enabled = false;
		// Range 1 to 3, starting at 1. The same object carries the Clock and is later handed to
		// ButtonManager_ as TimeSlider.
		Slider speed = Bar("Slider", 1, 3);
		speed.value = 1;
		speed.gameObject.AddComponent<Clock>();
		// In this engine AddComponent already runs Awake, so fields assigned after it, here and
		// throughout, reach the script from Start on, not in Awake.
		EscapeScript escape = new GameObject("EscapeScript").AddComponent<EscapeScript>();
		escape.escMenu = Panel("PauseMenu");
		escape.sound = Prefab("ButtonSound");
		// Made before any enemy, because Enemy looks it up with GameObject.Find and would hit a
		// NullReferenceException without it.
		ExplosionSpawn explosions = new GameObject("ExplosionSpawn").AddComponent<ExplosionSpawn>();
		explosions.e = Prefab("Explosion");

		// Chosen by count alone: a pair gets an EnemyManager and a second HP bar, while a single
		// enemy gets just the EnemyHP bar.
		bool twoEnemies = enemies.Length == 2;
		if (twoEnemies)
		{
			EnemyManager manager = new GameObject("Enemys").AddComponent<EnemyManager>();
			manager.Enemy1Name = enemies[0];
			manager.Enemy2Name = enemies[1];
			manager.scene = level;
			manager.Hbar1 = Bar("EnemyHP", 0, 1).gameObject;
			manager.Hbar2 = Bar("EnemyHPe2", 0, 1).gameObject;
			Label("MaxHPe2", "");
			Label("hpValuee2", "");
		}
		else
			Bar("EnemyHP", 0, 1);
		Label("MaxHP", "");
		Label("hpValue", "");

		ButtonManager_ buttons = new GameObject("ButtonManager_").AddComponent<ButtonManager_>();
		RoundSystem round = new GameObject("GameManager_").AddComponent<RoundSystem>();
		round.rnd1 = false;
		round.is2Enemy = twoEnemies;

		List<Player> players = new List<Player>();
		// number counts from 1 in list order. In Level_5, GokuBlue is 1, TrunksRage is 2
		// (GetP2Effect) and VegetaBlue is 3 (GetP3Effect).
		foreach (string name in fighters)
			players.Add(Fighter(name, level, players.Count + 1, twoEnemies));
		List<EnemyAI> foes = new List<EnemyAI>();
		foreach (string name in enemies)
			foes.Add(Enemy(name, level, twoEnemies));
		// The round and every fighter target only foes[0]; in a pair, the second enemy is reached
		// only through the TeamMate links below.
		round.Enemy = foes[0].gameObject;
		foreach (Player player in players)
		{
			player.Enemy = foes[0].gameObject;
			// Exactly two players sets HasTeamMate and exactly three sets Has2TeamMate; a lone
			// fighter gets both false.
			player.HasTeamMate = players.Count == 2;
			player.Has2TeamMate = players.Count == 3;
			// Mates keep list order, without the player itself. In Level_5, TrunksRage gets
			// TeamMate GokuBlue and TeamMate2 VegetaBlue; a lone fighter gets neither field set.
			List<Player> mates = players.FindAll(p => p != player);
			if (mates.Count > 0)
				player.TeamMate = mates[0].gameObject;
			if (mates.Count > 1)
				player.TeamMate2 = mates[1].gameObject;
		}
		if (twoEnemies)
		{
			foes[0].TeamMate = foes[1].gameObject;
			foes[1].TeamMate = foes[0].gameObject;
		}

		// Exactly one of these flags is true, since every battle in builders has one to three
		// fighters.
		buttons.is1Players = players.Count == 1;
		buttons.is2Players = players.Count == 2;
		buttons.is3Players = players.Count == 3;
		buttons.P1Name = fighters[0];
		buttons.P2Name = fighters.Length > 1 ? fighters[1] : null;
		buttons.P3Name = fighters.Length > 2 ? fighters[2] : null;
		// With one fighter, P2Name and P3Name are null, and null joined to a string gives the
		// suffix alone. So in DemoScene Vanish1 is "TrunksVanish", while Vanish2 and Vanish3 are
		// just "Vanish".
		buttons.Vanish1 = fighters[0] + "Vanish";
		buttons.Vanish2 = buttons.P2Name + "Vanish";
		buttons.Vanish3 = buttons.P3Name + "Vanish";
		buttons.AttackName = buttons.AttackName2 = buttons.AttackName3 = "Attack";
		buttons.Skill1Name = buttons.Skill1Name2 = buttons.Skill1Name3 = "Skill 1";
		buttons.Skill2Name = buttons.Skill2Name2 = buttons.Skill2Name3 = "Skill 2";
		buttons.Spec1Name = buttons.Spec1Name2 = buttons.Spec1Name3 = "Heal";
		buttons.Spec2Name = buttons.Spec2Name2 = buttons.Spec2Name3 = "Aura";
		buttons.sfx = Prefab("ButtonSound");
		buttons.TimeSlider = speed.gameObject;
		// Only the attack label starts with text; the other four start empty.
		buttons.ATKText_OBJ = Label("ATKText", buttons.AttackName).gameObject;
		buttons.SKL1Text_OBJ = Label("SKL1Text", "").gameObject;
		buttons.SKL2Text_OBJ = Label("SKL2Text", "").gameObject;
		buttons.SPC1Text_OBJ = Label("SPC1Text", "").gameObject;
		buttons.SPC2Text_OBJ = Label("SPC2Text", "").gameObject;
		// These find the panels made above; GameObject.Find returns the first object of that name
		// in scene order.
		buttons.SwitchButton1 = GameObject.Find("P1");
		buttons.SwitchButton2 = GameObject.Find("P2");
		buttons.SwitchButton3 = GameObject.Find("P3");
		buttons.VTbutton = GameObject.Find("VTbutton");
		// The switch and portrait labels exist only for a team; for a lone fighter these fields
		// are not set.
		if (players.Count > 1)
		{
			buttons.SB1Text = Label("SB1Text", "");
			buttons.SB2Text = Label("SB2Text", "");
			buttons.SB3Text = Label("SB3Text", "");
			buttons.Potrait1_Text = Label("Potrait1_Text", "+50");
			buttons.Potrait2_Text = Label("Potrait2_Text", "+50");
			buttons.Potrait3_Text = Label("Potrait3_Text", "+50");
			buttons.Potrait1_Text.enabled = buttons.Potrait2_Text.enabled = buttons.Potrait3_Text.enabled = false;
			buttons.Potrait1_anim = buttons.Potrait1_Text.GetComponent<Animator>();
			buttons.Potrait2_anim = buttons.Potrait2_Text.GetComponent<Animator>();
			buttons.Potrait3_anim = buttons.Potrait3_Text.GetComponent<Animator>();
		}
	}

	/// <summary>
	/// Every fighter gets the same stats. Animation names are the fighter name plus a suffix, so
	/// "GokuBlue" gives "GokuBlueIdle" and "GokuBlueDead". The object comes from Part, so it
	/// already has a SpriteRenderer, an Animator and an AudioSource.
	/// </summary>
	static Player Fighter(string name, string level, int number, bool twoEnemies)
	{
		GameObject go = Part(name);
		Player player = go.AddComponent<Player>();
		player.PlayerName = name;
		// Each fighter name used in builders matches exactly one of these six tests.
		player.isTrunks = name == "Trunks";
		player.isSSJTrunks = name == "SSJTrunks";
		player.isRageTrunks = name == "TrunksRage";
		player.isGokuBlue = name == "GokuBlue";
		player.isVegetaBlue = name == "VegetaBlue";
		player.isVegito = name == "Vegito";
		player.is2Enemys = twoEnemies;
		player.GetP2Effect = number == 2;
		player.GetP3Effect = number == 3;
		player.Reloade = level;
		player.DeadAnim = name + "Dead";
		player.IdleAnimation = name + "Idle";
		player.HittetAnim = name + "Hittet";
		player.atkAnimation = name + "Attack";
		player.Skl2Anim = name + "Skill2";
		player.maxHP = 1000;
		player.Attack1_Damage = 50;
		player.Skill1_Damage = 100;
		player.Skill2_Damage = 160;
		player.OverlimitDMG_Damage = 300;
		player.Overlimit2DMG_Damage = 450;
		player.Skill1_AuraInvest = 50;
		player.Skill2_AuraInvest = 100;
		player.OverInvest = 30;
		// Part(...).name is only the string passed in, but the call also puts a placeholder of
		// that name into the scene.
		if (player.isTrunks)
		{
			player.AttackNumber_1 = Part("TrunksAttack1").name;
			player.SkillNumber_1 = Part("TrunksSkill1").name;
		}
		// Each name is the fighter name, a space and a suffix, as in "Trunks HP", so up to three
		// fighters get distinct bars and labels.
		player.HpBar = Bar(name + " HP", 0, 1).gameObject;
		player.AuraBar = Bar(name + " Aura", 0, 1).gameObject;
		player.Overlimit = Bar(name + " Overlimit", 0, 1).gameObject;
		player.HPMaxText_OBJ = Label(name + " maxHP", "").gameObject;
		player.HPValue_OBJ = Label(name + " hp", "").gameObject;
		player.MaxAuraText = Label(name + " maxAura", "").gameObject;
		player.Auravalue = Label(name + " aura", "").gameObject;
		player.OverlimtValue = Label(name + " overlimit", "").gameObject;
		player.pAura_sr = Part(name + " pAura").GetComponent<SpriteRenderer>();
		player.pAuraFire_sr = Part(name + " pAuraFire").GetComponent<SpriteRenderer>();
		// Runs last. Parts are named after the fighter, as in "Vegito Aura", and a bad field name
		// throws here after all the objects above exist.
		Fill(player, PlayerParts, PlayerPrefabs);
		return player;
	}

	/// <summary>
	/// All enemies share MaxHP 1500 and the same attack damage; animation names follow the same
	/// name-plus-suffix rule as the fighters.
	/// </summary>
	static EnemyAI Enemy(string name, string level, bool twoEnemies)
	{
		GameObject go = Part(name);
		EnemyAI enemy = go.AddComponent<EnemyAI>();
		enemy.isBlack = name == "Black";
		enemy.SSJ2Goku = name == "SSJ2Goku";
		enemy.isBlackRose = name == "BlackRose";
		enemy.isZamasu = name == "Zamasu";
		enemy.isMergedZamasu = name == "MergedZamasu";
		enemy.isMergedZamasu2 = name == "MergedZamasu2";
		enemy.canSwitch = twoEnemies;
		enemy.SceneName = level;
		enemy.NextLevel = "Win";
		enemy.MaxHP = 1500;
		enemy.Atk1_Damage = 40;
		enemy.Atk2_Damage = 60;
		enemy.Atk3_Damage = 80;
		enemy.Atk4_Damage = 120;
		enemy.HealAnim = name + "Heal";
		enemy.DeadAnimation = name + "Dead";
		enemy.VanishAnimation = name + "Vanish";
		enemy.Atk2_FirstAnim = name + "Attack2";
		// Needs the ExplosionSpawn that Battle makes first; GetComponent on a null result would
		// throw a NullReferenceException.
		enemy.ExplosionSpawn_ = GameObject.Find("ExplosionSpawn").GetComponent<ExplosionSpawn>();
		// SSJ2Goku is the one enemy not given an Attack1GO.
		if (!enemy.SSJ2Goku)
			enemy.Attack1GO = Part(name + " Attack1GO");
		Fill(enemy, EnemyParts, EnemyPrefabs);
		return enemy;
	}

	/// <summary>
	/// Uses previous, the scene played before Win: after Level_3, SceneName is "Level_3" and
	/// MovieName is "Level_3.mp4".
	/// </summary>
	static void Win(string level)
	{
		GameObject camera = new GameObject("Main Camera");
		AfterCut afterCut = camera.AddComponent<AfterCut>();
		afterCut.SceneName = previous;
		afterCut.MovieName = previous + ".mp4";
		Part("continue");
		WinScene win = new GameObject("WinScene").AddComponent<WinScene>();
		win.round_txt = Label("rounds", "0");
		win.Rank_txt = Label("rank", "");
		win.sound = Prefab("RoundSound");
		win.rankSound = Prefab("RankSound");
		win.soundB = Prefab("ButtonSound");
	}

	/// <summary>
	/// KeptUpgrade runs first, so the Find for Upgrade_ at the end returns either the carried-over
	/// object or a new one.
	/// </summary>
	static void Upgrades()
	{
		KeptUpgrade();
		UpgradeManager shop = new GameObject("UpgradeManager").AddComponent<UpgradeManager>();
		shop.Canvas = Canvas();
		shop.LeftRightSound = Prefab("LeftRightSound");
		shop.ButtonSound = Prefab("ButtonSound");
		shop.Button = Panel("UpgradeButton");
		shop.Image1 = Panel("Upgrade1");
		shop.Image2 = Panel("Upgrade2");
		shop.Image3 = Panel("Upgrade3");
		shop.Image4 = Panel("Upgrade4");
		shop.Image5 = Panel("Upgrade5");
		shop.Image6 = Panel("Upgrade6");
		shop.DeText = Label("description", "");
		shop.pageValue = Label("page", "");
		shop.D1 = "Heal up to 10% more";
		shop.D2 = "Restore more aura";
		shop.D3 = "One more special";
		shop.D4 = "Restore aura after an attack";
		shop.D5 = "Attack up to 16% stronger";
		shop.D6 = "Overlimit 1% stronger";
		shop.U = GameObject.Find("Upgrade_").GetComponent<Upgrade>();
	}

	static void Credits()
	{
		CreditsSlider credits = new GameObject("CreditsSlider").AddComponent<CreditsSlider>();
		credits.Canvas = Canvas();
		credits.Slider_sl = Bar("Slider", -600, 600);
		credits.Slider_sl.value = 300;
		credits.Credits = Label("credits", "Dragon Ball battle game");
	}

	static void Tutorial()
	{
		switcher pages = new GameObject("switcher").AddComponent<switcher>();
		pages.canvas = Canvas();
		pages.screen = Panel("Tutorial1");
		pages.screen1 = Panel("Tutorial2");
		pages.screen2 = Panel("Tutorial3");
		pages.screen3 = Panel("Tutorial4");
		pages.screen4 = Panel("Tutorial5");
		pages.screen5 = Panel("Tutorial6");
		pages.screen6 = Panel("Tutorial7");
		pages.sound = Prefab("ButtonSound");
		pages.t = Label("page", "");
		pages.s = 1;
	}

	static void Disclaimer()
	{
		Disclaimer disclaimer = new GameObject("Disclaimer").AddComponent<Disclaimer>();
		disclaimer.Text1 = Label("Text1", "This is a fan game.");
		disclaimer.Text2 = Label("Text2", "Dragon Ball belongs to its owners.");
		disclaimer.Text3 = Label("Text3", "Made for fun, not for sale.");
		disclaimer.btnSound = Prefab("ButtonSound");
	}

	static void Title()
	{
		// Part gives "1" a SpriteRenderer, so the sprite can be set here. The three sprites are
		// bare Sprite objects that carry only a name.
		Part("1").GetComponent<SpriteRenderer>().sprite = new Sprite { name = "pic1" };
		PressME press = new GameObject("PressME").AddComponent<PressME>();
		press.pic2 = new Sprite { name = "pic2" };
		press.pic3 = new Sprite { name = "pic3" };
		press.sound = Prefab("ButtonSound");
	}

	static void CutScene()
	{
		new GameObject("Skip").AddComponent<Skip>().sound = Prefab("ButtonSound");
		InvokeLevel next = new GameObject("InvokeLevel").AddComponent<InvokeLevel>();
		next.LevelName = "CutScene2";
		next.time = 30;
		SlashSpawn slash = new GameObject("SlashSpawn").AddComponent<SlashSpawn>();
		slash.Slash = Prefab("Slash");
		slash.slashStart = 1;
		slash.slashRepeating = 2;
		new GameObject("SpawnBlack").AddComponent<SpawnBlack>().OBJ = Prefab("BlackArrives");
		// Finds the object made on the line above, since a new GameObject joins the scene list at
		// once.
		GameObject.Find("SpawnBlack").GetComponent<SpawnBlack>().spawn = true;
		new GameObject("ExplosionSpawn").AddComponent<ExplosionSpawn>().e = Prefab("Explosion");
		KiBlast blast = new GameObject("KiBlast").AddComponent<KiBlast>();
		blast.time = 2;
		blast.Explosion = Prefab("KiExplosion");
		new GameObject("Smoke").AddComponent<InvokeDestroy>().time = 3;
		Part("Trunks").AddComponent<InvokeAnim>().time = 8;
		new GameObject("java").AddComponent<java>();
	}

	// "Upgrade_" is carried over from the menu; a scene played first gets its own.
	static void KeptUpgrade()
	{
		// Looks up by name, so once any Upgrade_ exists, a later battle or menu adds no second
		// one.
		if (GameObject.Find("Upgrade_") == null)
			new GameObject("Upgrade_").AddComponent<Upgrade>();
	}

	static GameObject Canvas()
	{
		GameObject canvas = new GameObject("Canvas");
		canvas.transform.position = new Vector3(400, 300, 0);
		return canvas;
	}

	/// <summary>
	/// Because of these three components, GetComponent finds each of them on any placeholder, which
	/// Fighter's pAura lookups need.
	/// </summary>
	static GameObject Part(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<Animator>();
		go.AddComponent<AudioSource>();
		return go;
	}

	static GameObject Panel(string name)
	{
		GameObject go = new GameObject(name);
		go.transform.position = Hidden;
		return go;
	}

	/// <summary>
	/// Every label also gets an Animator, so the portrait lookups in Battle find one on each label.
	/// </summary>
	static Text Label(string name, string text)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Animator>();
		Text label = go.AddComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// minValue is set before maxValue. For Bar("Slider", 1, 3), the stub Slider first clamps its
	/// value up to 1 while max is still 1, and raising max to 3 leaves it at 1.
	/// </summary>
	static Slider Bar(string name, float min, float max)
	{
		Slider slider = new GameObject(name).AddComponent<Slider>();
		slider.minValue = min;
		slider.maxValue = max;
		return slider;
	}

	// A sound or effect prefab: its clones go after a second.
	static GameObject Prefab(string name)
	{
		// The prefab is outside the scene, so InvokeDestroy added here runs no Awake and joins no
		// update loop; only clones made by Instantiate do. Each call makes a new prefab, so each
		// caller of Prefab("ButtonSound") gets its own.
		GameObject go = GameObject.Prefab(name);
		go.AddComponent<AudioSource>();
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<InvokeDestroy>().time = 1;
		return go;
	}

	// Sets the named GameObject fields of a script: parts as placeholders of its own, prefabs as prefabs.
	static void Fill(MonoBehaviour script, string[] parts, string[] prefabs)
	{
		// Parts are named object name, space, field: enemy "Black" with field "Attack" gives
		// "Black Attack".
		foreach (string field in parts)
			Field(script, field).SetValue(script, Part(script.gameObject.name + " " + field));
		foreach (string field in prefabs)
			Field(script, field).SetValue(script, Prefab(field));
	}

	static FieldInfo Field(MonoBehaviour script, string name)
	{
		// GetField(string) sees only public fields and matches case exactly.
		FieldInfo field = script.GetType().GetField(name);
		// The field type must be GameObject itself. A mismatch throws and stops the scene build
		// partway, leaving the earlier objects in the scene.
		if (field == null || field.FieldType != typeof(GameObject))
			throw new ArgumentException(script.GetType().Name + " has no GameObject field " + name);
		return field;
	}
}
