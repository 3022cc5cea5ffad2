/*
 * After slashStart seconds, clones Slash at this object's position and rotation every
 * slashRepeating seconds.
 */
using UnityEngine;

[System.Serializable]
public class SlashSpawn : MonoBehaviour {

	public GameObject Slash;
	public float slashStart;
	public float slashRepeating;

	public void Start () {
		InvokeRepeating("Slashing", slashStart, slashRepeating);
	}

	public void Slashing() {
			Instantiate (Slash, transform.position, transform.rotation);
	}
}
