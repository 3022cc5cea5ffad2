/*
 * skip starts go, which clones sound, waits 0.2 seconds, then loads the Loading_0 scene.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Skip : MonoBehaviour {

	public GameObject sound;

	public void skip () {
		StartCoroutine(go());
	}
	public IEnumerator go () {
	Instantiate (sound, transform.position, transform.rotation);
	yield return new WaitForSeconds(0.2f);
	Application.LoadLevel("Loading_0");
	}
}
