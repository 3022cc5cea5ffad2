/*
 * Alternates turns between the player and an enemy by polling two round flags in Update. rnd1 and
 * rnd2 latch each flag change so it is handled once: isRound1 going false disables the player's
 * buttons and schedules turn2 after 1.5 seconds, and isRound2 going false calls turn1. Both turn
 * methods raise rCounter, which is shown on screen each frame.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class RoundSystem : MonoBehaviour {
	public bool isRound1 = true;
	public bool isRound2 = false;
	[HideInInspector]
	public bool rnd1 = true;
	[HideInInspector]
	public bool rnd2 = true;

	// Player
	public GameObject Buttons;
	public ButtonManager_ btnScript;

	public GameObject Enemy;
	[HideInInspector]
	public EnemyAI EnemyScript;

	// 2 Enemy
	[HideInInspector]
	public GameObject EnemyManager_;
	[HideInInspector]
	public EnemyManager EnemyMangerScript;
	public bool is2Enemy = false;

	public float rCounter;
	public GameObject rCounterText;
	public Text rText;

	public bool h;
		public void Start() {
			h = true;
			rCounterText = GameObject.Find("rCounterT");
			rText = rCounterText.GetComponent<Text>();
			rCounter = 1;

			if(is2Enemy == true){
				EnemyManager_ = GameObject.Find("Enemys");
				EnemyMangerScript = EnemyManager_.GetComponent<EnemyManager>();
				Enemy = GameObject.Find(EnemyMangerScript.inField);
				EnemyScript = Enemy.GetComponent<EnemyAI>();
			}
			EnemyScript = Enemy.GetComponent<EnemyAI>();
			Buttons = GameObject.Find("ButtonManager_");
			btnScript = Buttons.GetComponent<ButtonManager_>();
		}

		public void Update () {
			rText.text = rCounter.ToString();
			WinScene.rnds = rCounter;
// choice 1 enemy or 2
			if(is2Enemy == true){	
				// The active enemy is looked up again each frame by the name held in inField.
				Enemy = GameObject.Find(EnemyMangerScript.inField);
				EnemyScript = Enemy.GetComponent<EnemyAI>();
			}
			// isRound1
// player round
			if(isRound1 == false && rnd1 == true)
			{
				btnScript.myround = false;
				Invoke("turn2", 1.5f);
				// rnd1 stays false until isRound1 is true again, so turn2 is queued only once per
				// player turn.
				rnd1 = false;
			}
			if (isRound1 == true && rnd1 == false) {
				btnScript.myround = true;
				rnd1 = true;
			}

			// isRound2
// enemy round
			if(isRound2 == false && rnd2 == false)
			{
				// Resetting rnd2 first stops turn1 from running again on the next frame.
				rnd2 = true;
				turn1();
			}

			if(isRound2 == true && rnd2 == true)
			{
				EnemyScript.myround = true;
				rnd2 = false;
			}	
		}

	public void turn1(){
		Debug.Log("turn1");
		isRound1 = true;
		isRound2 = false;
		btnScript.roundEnd = false;
		// Each turn adds one, so a player-then-enemy cycle takes the counter from 1 to 3.
		rCounter+= 1;
		if(h == true){
			h = false;
			StartCoroutine(btnScript.regain());
			h = true;	
		}
	}

	public void turn2(){
		Debug.Log("turn2");
		isRound2 = true;
		isRound1 = false;
		rCounter+= 1;
	}
}
