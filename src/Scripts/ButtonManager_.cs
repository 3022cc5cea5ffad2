/*
 * Drives a turn-based battle UI for one to three switchable characters. Start looks up panels,
 * bars and characters by name. Update then runs every frame: it relabels the action buttons for
 * the active character, shows or hides panels, copies the time slider into Time.timeScale and
 * reacts to deaths. This class never toggles panels active: it shows them by moving them to the
 * canvas position and hides them by moving them to (-500, -500, 0). Button handlers play the sfx
 * object, set flags that RoundCheck turns into showMenu, and pass the chosen action to the active
 * Player. Switching characters is a chain of Invoke calls around the P1/P2/P3 flags, with Update
 * re-fetching the character named by char_1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class ButtonManager_ : MonoBehaviour
{
	public virtual void Main()
	{
	}

	/// <summary>
	/// The mode flags are tested independently. Start caches teammates only for two or three
	/// players, and the one-player branch of Update refreshes only the four cost labels.
	/// </summary>
	public bool is2Players;

	public bool is1Players = true;

	public bool is3Players;

	public float x;

	public float y;

	public float xS1;

	public float yS1;

	public float xS2;

	public float yS2;

	public float xS3;

	public float yS3;

	public float barx;

	public float bary;

	/// <summary>
	/// Prefab spawned at this object's position as the click sound. It plays for every accepted
	/// menu action and also when Skill1, Skill2 or Special1 is refused.
	/// </summary>
	public GameObject sfx;

	/// <summary>
	/// atks, skls, spec, over and menu are all reassigned by GameObject.Find in Start, so any
	/// Inspector value is replaced.
	/// </summary>
	public GameObject atks;

	[HideInInspector()]
	public GameObject skls;

	[HideInInspector()]
	public GameObject spec;

	[HideInInspector()]
	public GameObject over;

	[HideInInspector()]
	public GameObject menu;

	/// <summary>
	/// The Player component of the displayed character. Update re-reads it every frame from the
	/// object named by char_1, and the action handlers write their requests into it.
	/// </summary>
	public Player Player;

	/// <summary>
	/// The bPx_1 steps set one of P1, P2 or P3 and clear the other two. Update checks them in
	/// order, so if several were true, the last one checked would decide char_1 and the labels.
	/// </summary>
	public bool P1 = true;

	public bool P2;

	public bool P3;

	public GameObject TimeSlider;

	public Slider TimeSlider_Sl;

	/// <summary>
	/// While one of these four flags is set, Update shows the matching submenu panel, and
	/// RoundCheck keeps the main menu closed.
	/// </summary>
	[HideInInspector()]
	public bool atksUsed;

	[HideInInspector()]
	public bool sklUsed;

	[HideInInspector()]
	public bool overUsed;

	[HideInInspector()]
	public bool specUsed;

	[HideInInspector()]
	public bool showMenu = true;

	/// <summary>
	/// Name of the active character's GameObject, looked up with GameObject.Find every frame. It
	/// must match an active scene object, or the lookup returns null and the following GetComponent
	/// call throws.
	/// </summary>
	public string char_1;

	public GameObject pl_1;

	public string P1Name;

	public string P2Name;

	public string P3Name;

	public SpriteRenderer pl_1_sr;

	public Animator pl_1_anim;

	public string Vanish1;

	public string Vanish2;

	public string Vanish3;

	public GameObject P1Bar;

	public GameObject P2Bar;

	public GameObject P3Bar;

	/// <summary>
	/// Captions per character: no suffix for P1, 2 for P2, 3 for P3. Update joins them with the
	/// active Player's costs, so Skill1Name2 "Slash" with Skill1_AuraInvest 30 gives "Slash 30A".
	/// </summary>
	public string AttackName;

	public string Skill1Name;

	public string Skill2Name;

	public string Spec1Name;

	public string Spec2Name;

	public string AttackName2;

	public string Skill1Name2;

	public string Skill2Name2;

	public string Spec1Name2;

	public string Spec2Name2;

	public string AttackName3;

	public string Skill1Name3;

	public string Skill2Name3;

	public string Spec1Name3;

	public string Spec2Name3;

	/// <summary>
	/// Each *_OBJ is set in the Inspector, and Start caches its Text component into the hidden
	/// field that follows it.
	/// </summary>
	public GameObject ATKText_OBJ;

	[HideInInspector()]
	public Text ATKText;

	public GameObject SKL1Text_OBJ;

	[HideInInspector()]
	public Text SKL1Text;

	public GameObject SKL2Text_OBJ;

	[HideInInspector()]
	public Text SKL2Text;

	public GameObject SPC1Text_OBJ;

	[HideInInspector()]
	public Text SPC1Text;

	public GameObject SPC2Text_OBJ;

	[HideInInspector()]
	public Text SPC2Text;

	/// <summary>
	/// In two- and three-player modes Start replaces these with the objects named "P1", "P2" and
	/// "P3".
	/// </summary>
	public GameObject SwitchButton1;

	public GameObject SwitchButton2;

	public GameObject SwitchButton3;

	public Text SB1Text;

	public Text SB2Text;

	public Text SB3Text;

	/// <summary>
	/// Only read in this class: it gates every action handler and RoundCheck.
	/// </summary>
	[HideInInspector()]
	public bool myround;

	/// <summary>
	/// Set by managedAttack once an action is chosen. Nothing in this class sets it back to false,
	/// and while it is true RoundCheck keeps the menu closed.
	/// </summary>
	[HideInInspector()]
	public bool roundEnd;

	public GameObject Round;

	[HideInInspector()]
	public RoundSystem turn;

	/// <summary>
	/// Only read here, by Update's death handling and by regain.
	/// </summary>
	public bool p1Dead;

	public bool p2Dead;

	public bool p3Dead;

	public GameObject Player1;

	public Player Player1Script;

	public GameObject Player3;

	public Player Player3Script;

	public GameObject Player2;

	public Player Player2Script;

	public bool tt = true;

	public Text Potrait1_Text;

	public Animator Potrait1_anim;

	public Text Potrait2_Text;

	public Animator Potrait2_anim;

	public Text Potrait3_Text;

	public Animator Potrait3_anim;

	/// <summary>
	/// One-shot latches for the death takeover: a for p1Dead, c for p3Dead, and b for p2Dead. In
	/// two-player mode b covers both deaths. Once a latch is set, that death is not handled again.
	/// </summary>
	public bool a;

	public bool b;

	public bool c;

	/// <summary>
	/// Extra overlimit button, shown only while the overlimit panel is open, P2 is active and t is
	/// still true.
	/// </summary>
	public GameObject VTbutton;

	public float VTx;

	public float VTy;

	public GameObject Canvas;

	/// <summary>
	/// Target position for every shown panel, bar and button. It is captured once in Start, so
	/// moving the canvas later does not change it.
	/// </summary>
	public Vector3 Canvas_pos;

	/// <summary>
	/// Set by Overlimit2. From then on, Update moves VTbutton off-screen at the start of every
	/// frame.
	/// </summary>
	public bool V;

	public bool h;

	/// <summary>
	/// Set in Start and cleared by Overlimit2. Once cleared, the overlimit branch of Update no
	/// longer brings VTbutton on screen.
	/// </summary>
	public bool t;

	/// <summary>
	/// Caches scene references by name. GameObject.Find returns null for a missing or inactive
	/// object, and the GetComponent calls would then throw. So every name used here, including
	/// P1Name to P3Name, must match an active object when the scene starts.
	/// </summary>
	public virtual void Start()
	{
		h = true;
		t = true;
		Canvas = GameObject.Find("Canvas");
		Canvas_pos = Canvas.transform.position;
		// Caches the switch buttons, HP bars, RoundSystem and teammate Player scripts that Update,
		// regain and Overlimit2 rely on in multi-player modes.
		if (is2Players == true)
		{
			SwitchButton1 = GameObject.Find("P1");
			SwitchButton2 = GameObject.Find("P2");
			P1Bar = GameObject.Find("bars");
			P2Bar = GameObject.Find("barsP2");
			Round = GameObject.Find("GameManager_");
			turn = (RoundSystem) Round.GetComponent(typeof(RoundSystem));
			Player1 = GameObject.Find(P1Name);
			Player2 = GameObject.Find(P2Name);
			Player1Script = (Player) Player1.GetComponent("Player");
			Player2Script = (Player) Player2.GetComponent("Player");
		}
		if (is3Players == true)
		{
			SwitchButton1 = GameObject.Find("P1");
			SwitchButton2 = GameObject.Find("P2");
			SwitchButton3 = GameObject.Find("P3");
			P1Bar = GameObject.Find("bars");
			P2Bar = GameObject.Find("barsP2");
			P3Bar = GameObject.Find("barsP3");
			Round = GameObject.Find("GameManager_");
			Player1 = GameObject.Find(P1Name);
			Player2 = GameObject.Find(P2Name);
			Player1Script = (Player) Player1.GetComponent("Player");
			Player2Script = (Player) Player2.GetComponent("Player");
			Player3 = GameObject.Find(P3Name);
			Player3Script = (Player) Player3.GetComponent("Player");
			turn = (RoundSystem) Round.GetComponent(typeof(RoundSystem));
		}
		// The first character starts active, matching P1's default of true.
		char_1 = P1Name;
		pl_1 = GameObject.Find(char_1);
		this.Player = (Player) pl_1.GetComponent("Player");
		TimeSlider_Sl = (Slider) TimeSlider.GetComponent(typeof(Slider));
		menu = GameObject.Find("SkillMenu");
		over = GameObject.Find("overlim");
		atks = GameObject.Find("Attacks");
		spec = GameObject.Find("special");
		skls = GameObject.Find("Skill");
		menu = GameObject.Find("SkillMenu");
		// (-500, -500, 0) is the off-screen spot the whole class uses for hiding.
		atks.transform.position = new Vector3(-500f, -500f, 0f);
		ATKText = (Text) ATKText_OBJ.GetComponent(typeof(Text));
		SKL1Text = (Text) SKL1Text_OBJ.GetComponent(typeof(Text));
		SKL2Text = (Text) SKL2Text_OBJ.GetComponent(typeof(Text));
		SPC1Text = (Text) SPC1Text_OBJ.GetComponent(typeof(Text));
		SPC2Text = (Text) SPC2Text_OBJ.GetComponent(typeof(Text));
	}

	/// <summary>
	/// Runs in a fixed order each frame. It refreshes labels, applies the time slider, lets
	/// RoundCheck compute showMenu, places the menus, then handles deaths. Labels are rebuilt every
	/// frame, so changes to Player's costs and counters appear without extra calls.
	/// </summary>
	public virtual void Update()
	{
		if (V == true)
		{
			VTbutton.transform.position = new Vector3(-500f, -500f, 0f);
		}
		// ATKText is never written in one-player mode, so it keeps its scene text.
		if (is1Players == true)
		{
			SKL1Text.text = Skill1Name + " " + Player.Skill1_AuraInvest + "A";
			SKL2Text.text = Skill2Name + " " + Player.Skill2_AuraInvest + "A";
			SPC1Text.text = Spec1Name + " " + Player.Special1_remains + "x";
			SPC2Text.text = Spec2Name + " +" + Player.AuraRecover + "A";
		}
		// This uses char_1 as left by Start or the previous frame. The P-flag blocks below may
		// change char_1, and the new character is only fetched on the next frame. pl_1_sr and
		// pl_1_anim are refreshed here too, so the switch chain acts on the most recently fetched
		// character.
		pl_1 = GameObject.Find(char_1);
		this.Player = (Player) pl_1.GetComponent("Player");
		pl_1_sr = (SpriteRenderer) pl_1.GetComponent(typeof(SpriteRenderer));
		pl_1_anim = (Animator) pl_1.GetComponent(typeof(Animator));
		if (is2Players == true)
		{
			// Switch buttons show each character's current HP slider value, so 180 becomes "180".
			SB1Text.text = Convert.ToString(Player1Script.hpSlider.value);
			SB2Text.text = Convert.ToString(Player2Script.hpSlider.value);
			if (P1 == true)
			{
				char_1 = P1Name;
				// This showMenu is the value left by the previous frame's RoundCheck or a later
				// Invoke, because RoundCheck runs further down.
				if (showMenu == true)
				{
					// Only the other characters' switch buttons stay on screen, so the player can
					// switch away from the active character but not to it.
					SwitchButton2.transform.position = Canvas_pos;
					SwitchButton1.transform.position = new Vector3(-500f, -500f, 0f);
				}
				ATKText.text = AttackName;
				SKL1Text.text = Skill1Name + " " + Player.Skill1_AuraInvest + "A";
				SKL2Text.text = Skill2Name + " " + Player.Skill2_AuraInvest + "A";
				SPC1Text.text = Spec1Name + " " + Player.Special1_remains + "x";
				SPC2Text.text = Spec2Name + " +" + Player.AuraRecover + "A";
				P1Bar.transform.position = Canvas_pos;
				P2Bar.transform.position = new Vector3(-500f, -500f, 0f);
			}
			if (P2 == true)
			{
				char_1 = P2Name;
				if (showMenu == true)
				{
					SwitchButton1.transform.position = Canvas_pos;
					SwitchButton2.transform.position = new Vector3(-500f, -500f, 0f);
				}
				ATKText.text = AttackName2;
				SKL1Text.text = Skill1Name2 + " " + Player.Skill1_AuraInvest + "A";
				SKL2Text.text = Skill2Name2 + " " + Player.Skill2_AuraInvest + "A";
				SPC1Text.text = Spec1Name2 + " " + Player.Special1_remains + "x";
				SPC2Text.text = Spec2Name2 + " +" + Player.AuraRecover + "A";
				P2Bar.transform.position = Canvas_pos;
				P1Bar.transform.position = new Vector3(-500f, -500f, 0f);
			}
		}
		if (is3Players == true)
		{
			SB1Text.text = Convert.ToString(Player1Script.hpSlider.value);
			SB2Text.text = Convert.ToString(Player2Script.hpSlider.value);
			SB3Text.text = Convert.ToString(Player3Script.hpSlider.value);
			if (P1 == true)
			{
				char_1 = P1Name;
				if (showMenu == true)
				{
					SwitchButton2.transform.position = Canvas_pos;
					SwitchButton3.transform.position = Canvas_pos;
					SwitchButton1.transform.position = new Vector3(-500f, -500f, 0f);
				}
				// In three-player mode VTbutton is hidden every frame while P1 or P3 is active.
				// While P2 is active it is hidden only when the menu shows. The overlimit branch
				// below runs later and can show it again.
				VTbutton.transform.position = new Vector3(-500f, -500f, 0f);
				ATKText.text = AttackName;
				SKL1Text.text = Skill1Name + " " + Player.Skill1_AuraInvest + "A";
				SKL2Text.text = Skill2Name + " " + Player.Skill2_AuraInvest + "A";
				SPC1Text.text = Spec1Name + " " + Player.Special1_remains + "x";
				SPC2Text.text = Spec2Name + " +" + Player.AuraRecover + "A";
				P1Bar.transform.position = Canvas_pos;
				P2Bar.transform.position = new Vector3(-500f, -500f, 0f);
				P3Bar.transform.position = new Vector3(-500f, -500f, 0f);
			}
			if (P2 == true)
			{
				char_1 = P2Name;
				if (showMenu == true)
				{
					SwitchButton1.transform.position = Canvas_pos;
					SwitchButton3.transform.position = Canvas_pos;
					SwitchButton2.transform.position = new Vector3(-500f, -500f, 0f);
					VTbutton.transform.position = new Vector3(-500f, -500f, 0f);
				}
				ATKText.text = AttackName2;
				SKL1Text.text = Skill1Name2 + " " + Player.Skill1_AuraInvest + "A";
				SKL2Text.text = Skill2Name2 + " " + Player.Skill2_AuraInvest + "A";
				SPC1Text.text = Spec1Name2 + " " + Player.Special1_remains + "x";
				SPC2Text.text = Spec2Name2 + " +" + Player.AuraRecover + "A";
				P2Bar.transform.position = Canvas_pos;
				P1Bar.transform.position = new Vector3(-500f, -500f, 0f);
				P3Bar.transform.position = new Vector3(-500f, -500f, 0f);
			}
			if (P3 == true)
			{
				char_1 = P3Name;
				if (showMenu == true)
				{
					SwitchButton1.transform.position = Canvas_pos;
					SwitchButton2.transform.position = Canvas_pos;
					SwitchButton3.transform.position = new Vector3(-500f, -500f, 0f);
				}
				VTbutton.transform.position = new Vector3(-500f, -500f, 0f);
				ATKText.text = AttackName3;
				SKL1Text.text = Skill1Name3 + " " + Player.Skill1_AuraInvest + "A";
				SKL2Text.text = Skill2Name3 + " " + Player.Skill2_AuraInvest + "A";
				SPC1Text.text = Spec1Name3 + " " + Player.Special1_remains + "x";
				SPC2Text.text = Spec2Name3 + " +" + Player.AuraRecover + "A";
				P3Bar.transform.position = Canvas_pos;
				P1Bar.transform.position = new Vector3(-500f, -500f, 0f);
				P2Bar.transform.position = new Vector3(-500f, -500f, 0f);
			}
		}
		// The slider drives global time. Invoke delays and WaitForSeconds use scaled time, so at 0
		// the switch chain and regain stall, and at 2 they run twice as fast.
		Time.timeScale = TimeSlider_Sl.value;
		// RoundCheck must run before the menu placement below so that it reflects this frame's
		// round state.
		RoundCheck();
		if (!showMenu)
		{
			menu.transform.position = new Vector3(-500f, -500f, 0f);
			SwitchButton2.transform.position = new Vector3(-500f, -500f, 0f);
			SwitchButton1.transform.position = new Vector3(-500f, -500f, 0f);
			if (is3Players == true)
			{
				SwitchButton3.transform.position = new Vector3(-500f, -500f, 0f);
			}
		}
		else
		{
			menu.transform.position = Canvas_pos;
		}
		if (atksUsed == true)
		{
			atks.transform.position = Canvas_pos;
		}
		else
		{
			atks.transform.position = new Vector3(-500f, -500f, 0f);
		}
		if (sklUsed == true)
		{
			skls.transform.position = Canvas_pos;
		}
		else
		{
			skls.transform.position = new Vector3(-500f, -500f, 0f);
		}
		if (specUsed == true)
		{
			spec.transform.position = Canvas_pos;
		}
		else
		{
			spec.transform.position = new Vector3(-500f, -500f, 0f);
		}
		if (overUsed == true)
		{
			over.transform.position = Canvas_pos;
			// Runs after the per-character blocks, so for P2 it overrides their hiding while the
			// overlimit panel is open.
			if (P2 == true && t == true)
			{
				VTbutton.transform.position = Canvas_pos;
			}
			else
			{
				VTbutton.transform.position = new Vector3(-500f, -500f, 0f);
			}
		}
		else
		{
			over.transform.position = new Vector3(-500f, -500f, 0f);
		}
		// When a character dies, the next living one takes over through the switch chain. Its HP
		// slider gains 200 at once, before the chain finishes, and the Slider clamps the result to
		// its maxValue.
		if (is2Players == true)
		{
			// Both deaths share latch b, so only the first one seen triggers a takeover. BecomeP2
			// skips the switch if P2 is also dead, but the +200 and the latch still apply.
			if (p1Dead == true && !b)
			{
				BecomeP2();
				Player2Script.hpSlider.value = Player2Script.hpSlider.value + 200f;
				b = true;
			}
			if (p2Dead == true && !b)
			{
				BecomeP1();
				Player1Script.hpSlider.value = Player1Script.hpSlider.value + 200f;
				b = true;
			}
		}
		// Each death hands over to the lowest-numbered living teammate. If P1 dies with P2 dead
		// and P3 alive, BecomeP3 runs and P3 gains 200. If both teammates are dead, no branch runs
		// and the latch stays unset, so the check repeats every frame.
		if (is3Players == true)
		{
			// Which character is active is not checked. If P2 is already active when P1 dies,
			// BecomeP2 still replays the switch onto P2.
			if (p1Dead == true && !a)
			{
				if (!p2Dead)
				{
					BecomeP2();
					Player2Script.hpSlider.value = Player2Script.hpSlider.value + 200f;
					a = true;
				}
				else if (p2Dead == true && !p3Dead)
				{
					BecomeP3();
					Player3Script.hpSlider.value = Player3Script.hpSlider.value + 200f;
					a = true;
				}
			}
			if (p2Dead == true && !b)
			{
				if (!p1Dead)
				{
					BecomeP1();
					Player1Script.hpSlider.value = Player1Script.hpSlider.value + 200f;
					b = true;
				}
				else if (p1Dead == true && !p3Dead)
				{
					BecomeP3();
					Player3Script.hpSlider.value = Player3Script.hpSlider.value + 200f;
					b = true;
				}
			}
			if (p3Dead == true && !c)
			{
				if (!p1Dead)
				{
					BecomeP1();
					Player1Script.hpSlider.value = Player1Script.hpSlider.value + 200f;
					c = true;
				}
				else if (p1Dead == true && !p2Dead)
				{
					BecomeP2();
					Player2Script.hpSlider.value = Player2Script.hpSlider.value + 200f;
					c = true;
				}
			}
		}
	}

	/// <summary>
	/// Coroutine that heals each living teammate other than the active one by 50 HP, or shows "Max
	/// HP" on its portrait if already full. After 2 seconds of scaled time it hides the portrait
	/// text and resets it to "+50". It must be started with StartCoroutine; calling it directly
	/// runs none of its body.
	/// </summary>
	public virtual IEnumerator regain()
	{
		if (is3Players == true)
		{
			if (P1 == true)
			{
				if (!p2Dead)
				{
					// The test is exact equality, so a slider just below maxHP still gets +50, and
					// the Slider clamps any overshoot to its own maxValue.
					if (Player2Script.hpSlider.value == Player2Script.maxHP)
					{
						Potrait2_Text.enabled = true;
						Potrait2_Text.text = "Max HP";
						Potrait2_anim.Play("PotraitHealTextAnim");
					}
					else
					{
						Player2Script.hpSlider.value = Player2Script.hpSlider.value + 50f;
						Potrait2_Text.enabled = true;
						Potrait2_anim.Play("PotraitHealTextAnim");
					}
				}
				if (!p3Dead)
				{
					if (Player3Script.hpSlider.value == Player3Script.maxHP)
					{
						Potrait3_Text.enabled = true;
						Potrait3_Text.text = "Max HP";
						Potrait3_anim.Play("PotraitHealTextAnim");
					}
					else
					{
						Player3Script.hpSlider.value = Player3Script.hpSlider.value + 50f;
						Potrait3_Text.enabled = true;
						Potrait3_anim.Play("PotraitHealTextAnim");
					}
				}
				// The P1, P2 and P3 checks run in sequence, each after the previous block's wait.
				// A switch during the wait can therefore make a second block run.
				yield return new WaitForSeconds(2f);
				// Both portraits are reset after the wait, including one skipped because its
				// character is dead.
				Potrait2_Text.enabled = false;
				Potrait2_anim.Play("Empty");
				Potrait2_Text.text = "+50";
				Potrait3_Text.enabled = false;
				Potrait3_anim.Play("Empty");
				Potrait3_Text.text = "+50";
			}
			if (P2 == true)
			{
				if (!p1Dead)
				{
					if (Player1Script.hpSlider.value == Player1Script.maxHP)
					{
						Potrait1_Text.enabled = true;
						Potrait1_Text.text = "Max HP";
						Potrait1_anim.Play("PotraitHealTextAnim");
					}
					else
					{
						Player1Script.hpSlider.value = Player1Script.hpSlider.value + 50f;
						Potrait1_Text.enabled = true;
						Potrait1_anim.Play("PotraitHealTextAnim");
					}
				}
				if (!p3Dead)
				{
					if (Player3Script.hpSlider.value == Player3Script.maxHP)
					{
						Potrait3_Text.enabled = true;
						Potrait3_Text.text = "Max HP";
						Potrait3_anim.Play("PotraitHealTextAnim");
					}
					else
					{
						Player3Script.hpSlider.value = Player3Script.hpSlider.value + 50f;
						Potrait3_Text.enabled = true;
						Potrait3_anim.Play("PotraitHealTextAnim");
					}
				}
				yield return new WaitForSeconds(2f);
				Potrait1_Text.enabled = false;
				Potrait1_anim.Play("Empty");
				Potrait1_Text.text = "+50";
				Potrait3_Text.enabled = false;
				Potrait3_anim.Play("Empty");
				Potrait3_Text.text = "+50";
			}
			if (P3 == true)
			{
				if (!p1Dead)
				{
					if (Player1Script.hpSlider.value == Player1Script.maxHP)
					{
						Potrait1_Text.enabled = true;
						Potrait1_Text.text = "Max HP";
						Potrait1_anim.Play("PotraitHealTextAnim");
					}
					else
					{
						Player1Script.hpSlider.value = Player1Script.hpSlider.value + 50f;
						Potrait1_Text.enabled = true;
						Potrait1_anim.Play("PotraitHealTextAnim");
					}
				}
				if (!p2Dead)
				{
					if (Player2Script.hpSlider.value == Player2Script.maxHP)
					{
						Potrait2_Text.enabled = true;
						Potrait2_Text.text = "Max HP";
						Potrait2_anim.Play("PotraitHealTextAnim");
					}
					else
					{
						Player2Script.hpSlider.value = Player2Script.hpSlider.value + 50f;
						Potrait2_Text.enabled = true;
						Potrait2_anim.Play("PotraitHealTextAnim");
					}
				}
				Debug.Log("P1 and P2 regained Health");
				yield return new WaitForSeconds(2f);
				Potrait1_Text.enabled = false;
				Potrait1_anim.Play("Empty");
				Potrait1_Text.text = "+50";
				Potrait2_Text.enabled = false;
				Potrait2_anim.Play("Empty");
				Potrait2_Text.text = "+50";
			}
		}
		// Two-player mode waits inside each branch. The full case shows "Max" and resets the
		// caption, while the heal branch leaves the caption as it was.
		if (is2Players == true)
		{
			if (P1 == true && !p2Dead)
			{
				if (Player2Script.hpSlider.value == Player2Script.maxHP)
				{
					Potrait2_Text.enabled = true;
					Potrait2_Text.text = "Max";
					Potrait2_anim.Play("PotraitHealTextAnim");
					yield return new WaitForSeconds(2f);
					Potrait2_Text.enabled = false;
					Potrait2_anim.Play("Empty");
					Potrait2_Text.text = "+50";
				}
				else
				{
					Player2Script.hpSlider.value = Player2Script.hpSlider.value + 50f;
					Potrait2_Text.enabled = true;
					Potrait2_anim.Play("PotraitHealTextAnim");
					yield return new WaitForSeconds(2f);
					Potrait2_Text.enabled = false;
					Potrait2_anim.Play("Empty");
				}
			}
			if (P2 == true && !p1Dead)
			{
				if (Player1Script.hpSlider.value == Player1Script.maxHP)
				{
					Potrait1_Text.enabled = true;
					Potrait1_Text.text = "Max HP";
					Potrait1_anim.Play("PotraitHealTextAnim");
					yield return new WaitForSeconds(2f);
					Potrait1_Text.enabled = false;
					Potrait1_anim.Play("Empty");
					Potrait1_Text.text = "+50";
				}
				else
				{
					Player1Script.hpSlider.value = Player1Script.hpSlider.value + 50f;
					Potrait1_Text.enabled = true;
					Potrait1_anim.Play("PotraitHealTextAnim");
					yield return new WaitForSeconds(2f);
					Potrait1_Text.enabled = false;
					Potrait1_anim.Play("Empty");
				}
			}
		}
	}

	/// <summary>
	/// Starts the switch to P3, which takes 0.25 + 0.1 + 0.01 + 0.25 = 0.61 s of scaled time in
	/// total. It plays Vanish3 on the current character and turns off its allowLSound. It does
	/// nothing if P3 is dead.
	/// </summary>
	public virtual void BecomeP3()
	{
		if (!p3Dead)
		{
			pl_1_anim.Play(Vanish3);
			Player.allowLSound = false;
			Invoke("bP3", 0.25f);
		}
	}

	/// <summary>
	/// pl_1 still points at the outgoing character here, because the P flags have not changed yet;
	/// its sprite is disabled and it is moved off-screen.
	/// </summary>
	public virtual void bP3()
	{
		pl_1_sr.enabled = false;
		pl_1.transform.position = new Vector3(-500f, -500f, 0f);
		Invoke("bP3_1", 0.1f);
	}

	/// <summary>
	/// Making P3 the only true flag is what makes Update set char_1 to P3Name and, a frame later,
	/// fetch that character.
	/// </summary>
	public virtual void bP3_1()
	{
		P3 = true;
		P1 = false;
		P2 = false;
		Invoke("bP3_2", 0.01f);
	}

	/// <summary>
	/// pl_1 is whatever Update last fetched. Update needs one frame to set char_1 and another to
	/// fetch the new character, so the animation may still play on the old object.
	/// </summary>
	public virtual void bP3_2()
	{
		turn.isRound1 = false;
		pl_1_anim.Play(Vanish3);
		Invoke("bP", 0.25f);
	}

	/// <summary>
	/// Same chain for P1: Vanish2 plays now and Vanish1 in bP1_2.
	/// </summary>
	public virtual void BecomeP1()
	{
		if (!p1Dead)
		{
			pl_1_anim.Play(Vanish2);
			Player.allowLSound = false;
			Invoke("bP1", 0.25f);
		}
	}

	/// <summary>
	/// Same chain for P2: Vanish1 plays now and Vanish2 in bP2_2.
	/// </summary>
	public virtual void BecomeP2()
	{
		if (!p2Dead)
		{
			pl_1_anim.Play(Vanish1);
			Player.allowLSound = false;
			Invoke("bP2", 0.25f);
		}
	}

	/// <summary>
	/// Hides the outgoing character before the flags change to P1.
	/// </summary>
	public virtual void bP1()
	{
		pl_1_sr.enabled = false;
		pl_1.transform.position = new Vector3(-500f, -500f, 0f);
		Invoke("bP1_1", 0.1f);
	}

	/// <summary>
	/// Makes P1 the only true flag so Update selects P1Name.
	/// </summary>
	public virtual void bP1_1()
	{
		P1 = true;
		P2 = false;
		P3 = false;
		Invoke("bP1_2", 0.01f);
	}

	/// <summary>
	/// Clears turn.isRound1 on the RoundSystem, then hands over to bP after 0.25 s.
	/// </summary>
	public virtual void bP1_2()
	{
		turn.isRound1 = false;
		pl_1_anim.Play(Vanish1);
		Invoke("bP", 0.25f);
	}

	/// <summary>
	/// Hides the outgoing character before the flags change to P2.
	/// </summary>
	public virtual void bP2()
	{
		pl_1_sr.enabled = false;
		pl_1.transform.position = new Vector3(-500f, -500f, 0f);
		Invoke("bP2_1", 0.1f);
	}

	/// <summary>
	/// Makes P2 the only true flag so Update selects P2Name.
	/// </summary>
	public virtual void bP2_1()
	{
		P2 = true;
		P1 = false;
		P3 = false;
		Invoke("bP2_2", 0.01f);
	}

	/// <summary>
	/// Clears turn.isRound1 and plays Vanish2 on the fetched character before bP.
	/// </summary>
	public virtual void bP2_2()
	{
		turn.isRound1 = false;
		pl_1_anim.Play(Vanish2);
		Invoke("bP", 0.25f);
	}

	/// <summary>
	/// Last step of every switch. It shows pl_1's sprite, resets its animator to "Empty", places it
	/// at a fixed position and turns allowLSound back on, undoing what the Become methods set.
	/// </summary>
	public virtual void bP()
	{
		pl_1_sr.enabled = true;
		pl_1_anim.Play("Empty");
		pl_1.transform.position = new Vector3(-1.583272f, 0.0547823f, 0f);
		Player.allowLSound = true;
	}

	/// <summary>
	/// Sets atksUsed and schedules closeMenu. RoundCheck already hides the menu on the next frame
	/// once any submenu flag is set, whatever closeMenu does.
	/// </summary>
	public virtual void Atk()
	{
		Instantiate(sfx, transform.position, transform.rotation);
		atksUsed = true;
		Invoke("closeMenu", 0.05f);
	}

	public virtual void Overlimt()
	{
		Instantiate(sfx, transform.position, transform.rotation);
		overUsed = true;
		Invoke("closeMenu", 0.05f);
	}

	public virtual void Skl()
	{
		Instantiate(sfx, transform.position, transform.rotation);
		sklUsed = true;
		Invoke("closeMenu", 0.05f);
	}

	public virtual void Spec()
	{
		Instantiate(sfx, transform.position, transform.rotation);
		specUsed = true;
		Invoke("closeMenu", 0.05f);
	}

	/// <summary>
	/// Clears all four submenu flags and schedules openMenu. RoundCheck still shows the menu only
	/// while myround is true and roundEnd is false.
	/// </summary>
	public virtual void back()
	{
		Instantiate(sfx, transform.position, transform.rotation);
		sklUsed = false;
		atksUsed = false;
		specUsed = false;
		overUsed = false;
		Invoke("openMenu", 0.05f);
	}

	public virtual void closeMenu()
	{
		showMenu = false;
	}

	public virtual void openMenu()
	{
		showMenu = true;
	}

	/// <summary>
	/// Accepted only on the player's round with the overlimit slider at exactly 100. This method
	/// does not lower the slider.
	/// </summary>
	public virtual void Overlimit1()
	{
		if (myround == true && Player.OverlimitSlider.value == 100f)
		{
			managedAttack();
			Player.OverLimitAttack = true;
			VTbutton.transform.position = new Vector3(-500f, -500f, 0f);
		}
	}

	/// <summary>
	/// Also needs Player3Script's overlimit slider at 50 or more and takes 50 from it, so 80
	/// becomes 30. Player3Script is set only by Start's three-player branch. Nothing here clears V
	/// or restores t, so VTbutton stays hidden afterwards.
	/// </summary>
	public virtual void Overlimit2()
	{
		if (myround == true && Player.OverlimitSlider.value == 100f)
		{
			if (Player3Script.OverlimitSlider.value >= 50f)
			{
				Player3Script.OverlimitSlider.value = Player3Script.OverlimitSlider.value - 50f;
				VTbutton.transform.position = new Vector3(-500f, -500f, 0f);
				V = true;
				t = false;
				managedAttack();
				Player.OverLimitAttack2 = true;
			}
		}
	}

	/// <summary>
	/// Pays OverInvest before acting: a slider at 70 with OverInvest 40 drops to 30. A refused
	/// press does nothing, not even the sound.
	/// </summary>
	public virtual void Special2()
	{
		if (myround == true && Player.OverlimitSlider.value >= Player.OverInvest)
		{
			Player.OverlimitSlider.value = Player.OverlimitSlider.value - Player.OverInvest;
			managedAttack();
			Player.Spec2 = true;
		}
	}

	/// <summary>
	/// Needs at least one use in Special1_remains and does not decrement it here; a refused press
	/// only plays the sound.
	/// </summary>
	public virtual void Special1()
	{
		if (myround == true && Player.Special1_remains > 0)
		{
			managedAttack();
			Player.Spec1 = true;
		}
		else
		{
			Instantiate(sfx, transform.position, transform.rotation);
		}
	}

	/// <summary>
	/// Needs AuraSlider at or above Skill2_AuraInvest but spends no aura here; a refused press only
	/// plays the sound.
	/// </summary>
	public virtual void Skill2()
	{
		if (myround == true && Player.AuraSlider.value >= Player.Skill2_AuraInvest)
		{
			managedAttack();
			Player.allowSKL2 = true;
		}
		else
		{
			Instantiate(sfx, transform.position, transform.rotation);
		}
	}

	/// <summary>
	/// Gated only by myround.
	/// </summary>
	public virtual void Attack1()
	{
		if (myround == true)
		{
			managedAttack();
			Player.allowATK1 = true;
		}
	}

	/// <summary>
	/// Same rule as Skill2, checked against Skill1_AuraInvest.
	/// </summary>
	public virtual void Skill1()
	{
		if (myround == true && Player.AuraSlider.value >= Player.Skill1_AuraInvest)
		{
			managedAttack();
			Player.allowSKL1 = true;
		}
		else
		{
			Instantiate(sfx, transform.position, transform.rotation);
		}
	}

	/// <summary>
	/// Common end of every accepted action: it plays the sound, clears the submenu flags and sets
	/// roundEnd so RoundCheck keeps the menu shut.
	/// </summary>
	public virtual void managedAttack()
	{
		Instantiate(sfx, transform.position, transform.rotation);
		sklUsed = false;
		atksUsed = false;
		specUsed = false;
		overUsed = false;
		roundEnd = true;
	}

	/// <summary>
	/// Net effect: showMenu ends true only when myround is true, roundEnd is false and no submenu
	/// flag is set. The open calls come before the close calls, so any close wins. With myround
	/// true, roundEnd false and sklUsed true, openMenu runs (atksUsed is false), then closeMenu
	/// (sklUsed is true), ending false.
	/// </summary>
	public virtual void RoundCheck()
	{
		if (!myround)
		{
			sklUsed = false;
			atksUsed = false;
			specUsed = false;
			overUsed = false;
			closeMenu();
		}
		if (myround == true && !atksUsed && !roundEnd)
		{
			openMenu();
		}
		if (myround == true && !sklUsed && !roundEnd)
		{
			openMenu();
		}
		if (myround == true && !specUsed && !roundEnd)
		{
			openMenu();
		}
		if (myround == true && !overUsed && !roundEnd)
		{
			openMenu();
		}
		// With roundEnd set, the eight checks below cover every flag combination, so the menu
		// always closes.
		if (myround == true && !atksUsed && roundEnd == true)
		{
			closeMenu();
		}
		if (myround == true && !sklUsed && roundEnd == true)
		{
			closeMenu();
		}
		if (myround == true && !specUsed && roundEnd == true)
		{
			closeMenu();
		}
		if (myround == true && !overUsed && roundEnd == true)
		{
			closeMenu();
		}
		if (myround == true && atksUsed == true && roundEnd == true)
		{
			closeMenu();
		}
		if (myround == true && sklUsed == true && roundEnd == true)
		{
			closeMenu();
		}
		if (myround == true && specUsed == true && roundEnd == true)
		{
			closeMenu();
		}
		if (myround == true && overUsed == true && roundEnd == true)
		{
			closeMenu();
		}
		if (myround == true && atksUsed == true && !roundEnd)
		{
			closeMenu();
		}
		if (myround == true && sklUsed == true && !roundEnd)
		{
			closeMenu();
		}
		if (myround == true && specUsed == true && !roundEnd)
		{
			closeMenu();
		}
		if (myround == true && overUsed == true && !roundEnd)
		{
			closeMenu();
		}
	}
}
