// Test helper: plays a scene through the example host from a clean run of the game.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state (PlayerPrefs, upgrades, unlocked levels, the running scene).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	public static Host Host;
	public static StringWriter Screen;

	/// <summary>
	/// Every static the scripts keep survives between tests, so all of it is reset here. before
	/// runs after the reset and before the load, so any saves it sets exist when the scene starts.
	/// </summary>
	public static Host Start(string scene, Action before = null)
	{
		PlayerPrefs.DeleteAll();
		Upgrade.U1 = Upgrade.U2 = Upgrade.U3 = Upgrade.U4 = Upgrade.U5 = Upgrade.U6 = false;
		MenuButtons.open1 = MenuButtons.open2 = MenuButtons.open3 = MenuButtons.open4 = MenuButtons.open5 = MenuButtons.open6 = MenuButtons.fade = false;
		AfterCut.C1 = AfterCut.C2 = AfterCut.C3 = AfterCut.C4 = AfterCut.C5 = AfterCut.C6 = false;
		WinScene.time = 0;
		WinScene.rnds = 32;
		Screen = new StringWriter();
		// Everything the scripts print lands in Screen.
		Console.SetOut(Screen);
		before?.Invoke();
		Host = new Host(Screen);
		Host.Load(scene);
		return Host;
	}

	public static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Host.Run(command);
	}

	// The screen the host printed last.
	public static string LastScreen()
	{
		string screen = Screen.ToString();
		// Throws if the current scene has printed no screen yet, as LastIndexOf then gives -1.
		return screen.Substring(screen.LastIndexOf("-- " + Host.Scene));
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static Slider Bar(string name)
	{
		return Get<Slider>(name);
	}

	public static bool Shown(string name)
	{
		// Shown means placed at the Canvas's position, not that the object is enabled.
		return GameObject.Find(name).transform.position == GameObject.Find("Canvas").transform.position;
	}

	// Waits, a frame at a time, until the condition holds; fails after the given game seconds.
	public static void Until(Func<bool> condition, float seconds = 60)
	{
		// A condition that already holds returns at once without running a frame. The limit counts
		// game time, not wall time.
		for (float waited = 0; !condition(); waited += Host.Frame)
		{
			Assert.True(waited < seconds, "waited " + seconds + " s in vain");
			Host.Run("wait " + Host.Frame);
		}
	}

	public static float Round()
	{
		return Get<RoundSystem>("GameManager_").rCounter;
	}

	// Plays one move on the player's turn; returns once the turn has passed to the enemy.
	public static void Move(string click)
	{
		float round = Round();
		Run(click);
		// Uses the default 60 s limit, and only rCounter rising by one counts as the turn passing.
		Until(() => Round() == round + 1);
	}

	// Lets the enemy play its turn; returns when the player's menu is back.
	public static void EnemyTurn()
	{
		float round = Round();
		Until(() => Round() == round + 1 && Shown("SkillMenu"));
		Run("wait 0.02");
	}

	// What all the enemies have left.
	public static float EnemyHealth()
	{
		float left = 0;
		// Sums every EnemyAI, so in two-enemy levels both count.
		foreach (GameObject go in Engine.Objects)
		{
			EnemyAI enemy = go.GetComponent<EnemyAI>();
			if (enemy != null)
				left += enemy.HP.value;
		}
		return left;
	}

	public static void NoFaults()
	{
		// Checks the whole output since Start, not just the last screen.
		Assert.DoesNotContain("Exception", Screen.ToString());
	}
}
