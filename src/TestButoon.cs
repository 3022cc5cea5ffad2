/*
 * Game loads the Menu scene at once; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class TestButoon : MonoBehaviour {

	public void Game () {
		Application.LoadLevel("Menu");

	}

	public void Update () {
	
	}
}
