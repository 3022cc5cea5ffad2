/*
 * Holds six static upgrade flags that other scripts read and set, and keeps this object alive
 * across scene loads. Start reads the flags from PlayerPrefs, and every frame Update writes them
 * all back and copies them into c1 to c6 so they show in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class Upgrade : MonoBehaviour {

	public static bool U1;
	public static bool U2;
	public static bool U3;
	public static bool U4;
	public static bool U5;
	public static bool U6;
	public bool c1;
	public bool c2;
	public bool c3;
	public bool c4;
	public bool c5;
	public bool c6;


	public void Awake(){
		DontDestroyOnLoad (transform.gameObject);
	}

	public void Start () {
		// A stored 1 means owned; a missing key reads as 0, so it gives false.
		U1 = (PlayerPrefs.GetInt("U1") == 1) ? true : false;
		U2 = (PlayerPrefs.GetInt("U2") == 1) ? true : false;
		U3 = (PlayerPrefs.GetInt("U3") == 1) ? true : false;
		U4 = (PlayerPrefs.GetInt("U4") == 1) ? true : false;
		U5 = (PlayerPrefs.GetInt("U5") == 1) ? true : false;
		U6 = (PlayerPrefs.GetInt("U6") == 1) ? true : false;
	}

	public void Update () {
	c1 = U1;
	c2 = U2;
	c3 = U3;
	c4 = U4;
	c5 = U5;
	c6 = U6;
	PlayerPrefs.SetInt("U1", (U1 == true) ? 1 : 0);
	PlayerPrefs.SetInt("U2", (U2 == true) ? 1 : 0);
	PlayerPrefs.SetInt("U3", (U3 == true) ? 1 : 0);
	PlayerPrefs.SetInt("U4", (U4 == true) ? 1 : 0);
	PlayerPrefs.SetInt("U5", (U5 == true) ? 1 : 0);
	PlayerPrefs.SetInt("U6", (U6 == true) ? 1 : 0);

	}
}
