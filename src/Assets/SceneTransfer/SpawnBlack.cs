/*
 * Each time spawn becomes true, the next Update clones OBJ here once and clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class SpawnBlack : MonoBehaviour {

	public bool spawn;
	public GameObject OBJ;
	public void Start () {
	
	}

	public void Update () {
		if(spawn == true)
		{
			spawn = false;
			Instantiate (OBJ, transform.position, transform.rotation);
		}
	}
}
