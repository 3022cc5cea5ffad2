/*
 * Pages through seven screens. left and right change s by one and play a sound, and Update wraps s
 * into 1 to 7. Update then places the matching screen at the canvas position, parks the rest at
 * (-900, -900, 0) and shows the page as s/7.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class switcher : MonoBehaviour {
	public GameObject canvas;
	public Vector3 canvas_pos;

	public GameObject screen;
	public GameObject screen1;
	public GameObject screen2;
	public GameObject screen3;
	public GameObject screen4;
	public GameObject screen5;
	public GameObject screen6;

	/// <summary>
	/// left and right only change s by whole steps, so the == tests below match as long as it
	/// starts at a whole value.
	/// </summary>
	public float s;

	public void Start () {
		canvas_pos = canvas.transform.position;
		screen.transform.position = canvas_pos;
		screen1.transform.position = new Vector3(-900, -900 , 0);
		screen2.transform.position = new Vector3(-900, -900 , 0);
		screen3.transform.position = new Vector3(-900, -900 , 0);
		screen4.transform.position = new Vector3(-900, -900 , 0);
		screen5.transform.position = new Vector3(-900, -900 , 0);
		screen6.transform.position = new Vector3(-900, -900 , 0);
	}

	public GameObject sound;
	public Text t;
	public void Update () {
		t.text = "" + s +"/7";
		// Wraps both ways: 0 becomes 7 and 8 becomes 1. Then s 1 maps to screen, 2 to screen1, and
		// so on up to 7 for screen6.
		if (s < 1)
			s = 7;
		if (s > 7)
			s = 1;
		if(s ==1) 
			screen.transform.position = canvas_pos ;
		else
			screen.transform.position = new Vector3(-900, -900 , 0);
		if(s ==2) 
			screen1.transform.position = canvas_pos ;
		else
			screen1.transform.position = new Vector3(-900, -900 , 0);
		if(s ==3) 
			screen2.transform.position = canvas_pos ;
		else
			screen2.transform.position = new Vector3(-900, -900 , 0);
		if(s ==4) 
			screen3.transform.position = canvas_pos ;
		else
			screen3.transform.position = new Vector3(-900, -900 , 0);
		if(s ==5) 
			screen4.transform.position = canvas_pos ;
		else
			screen4.transform.position = new Vector3(-900, -900 , 0);
		if(s ==6) 
			screen5.transform.position = canvas_pos ;
		else
			screen5.transform.position = new Vector3(-900, -900 , 0);
		if(s ==7) 
			screen6.transform.position = canvas_pos ;
		else
			screen6.transform.position = new Vector3(-900, -900 , 0);
	}

	public void left(){
		s-=1;
		sfx();
	}
	public void right(){
		s+=1;
		sfx();
	}
	public void sfx(){
		Instantiate (sound, transform.position, transform.rotation);
	}
}
