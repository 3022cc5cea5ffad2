/*
 * Three seconds after Start, Load switches to the Menu scene.
 */
using UnityEngine;

[System.Serializable]
public class SplashScreen : MonoBehaviour {

	public void Start () {
		Invoke("Load",3);
	}

	public void Load(){
		Application.LoadLevel("Menu");
	}
}
