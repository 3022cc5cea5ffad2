/*
 * Shows the end-of-level result. It counts a displayed round number up to rnds with a sound per
 * step, then shows the static time as minutes and seconds and plays the continue animation. rdy
 * plays soundB and starts afterCut's ready coroutine.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class WinScene : MonoBehaviour {
	public static float time;
	public static float rnds = 32;
	[HideInInspector]
	public float round;
	[HideInInspector]
	public Text round_txt;
	[HideInInspector]
	public GameObject sound;
	[HideInInspector]
	public GameObject rankSound;
	public Text Rank_txt;
	public float minutes;
	public int seconds;

	[HideInInspector]
	public AfterCut afterCut;
	[HideInInspector]
	public GameObject MovieScript;
	[HideInInspector]
	public bool r;
	[HideInInspector]
	public Animator rank_anim;
	[HideInInspector]
	public GameObject soundB;
	public void Start () {
		// Turns the static time into minutes in place: for example, a time of 135 gives minutes 2
		// and leaves time at 15.
		for(;time > 60; minutes+=1)
			time-=60;
		round = 0;
		InvokeRepeating("Rounds", 1.2f, 0.05f);
		r = true;
		MovieScript = GameObject.Find("Main Camera");
		afterCut = MovieScript.GetComponent<AfterCut>();
		Time.timeScale = 1;		
	}

	public void Update () {
		round_txt.text = round.ToString();
	}
	public void Rounds(){
			// Starting after 1.2 s, one step every 0.05 s reaches 32 in 1.6 s; r makes sure rank
			// is scheduled only once.
			if(round < rnds)
			{
				round+=1;
				Instantiate (sound, transform.position, transform.rotation);
			}
			else if(round == rnds && r == true){
				r = false;
				Invoke("rank", 1.50f);		
			}
		}
	public void rank (){
		seconds = (int)time;
		Rank_txt.text = "" + minutes + ":" + seconds + " min";
		Instantiate (rankSound, transform.position, transform.rotation);
		GameObject rank = GameObject.Find("continue");
		Animator rankAnim = rank.GetComponent<Animator>();
		rankAnim.Play("ContinueAnim");
	}
	public void rdy()
	{	
		Instantiate (soundB, transform.position, transform.rotation);
		StartCoroutine(afterCut.ready());
	}
}
