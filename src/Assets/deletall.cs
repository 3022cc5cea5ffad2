/*
 * Wipes saved preferences and clears the six Upgrade flags on start. Every frame, it destroys the
 * object named "Upgrade_" and wipes preferences again.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class deletall : MonoBehaviour {
	public GameObject ub;
	public void  Start (){
		PlayerPrefs.DeleteAll();
		Upgrade.U1 = false;
		Upgrade.U2 = false;
		Upgrade.U3 = false;
		Upgrade.U4 = false;
		Upgrade.U5 = false;
		Upgrade.U6 = false;
	}
	public void  Update (){
		ub = GameObject.Find("Upgrade_");
		Destroy(ub);
		PlayerPrefs.DeleteAll();
	}
}
