/*
 * Runs a six-page upgrade screen. left and right step Pvalue with a sound, and each frame Update
 * wraps Pvalue into 1 to 6. It then puts that page's image at the canvas position and its text D1
 * to D6 into DeText, and parks the other images at (-900, -900, 0). UpgradeAndGo sets the matching
 * static flag in Upgrade once, hides Button and loads the Loading_M scene after three seconds.
 * Main turns the description green when the current page's upgrade is already owned.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]
public class UpgradeManager : MonoBehaviour {
	[HideInInspector]
	public GameObject Canvas;
	[HideInInspector]
	public Vector3 Canvas_pos;

	public GameObject LeftRightSound;
	public GameObject ButtonSound;

	public GameObject Button;
	[HideInInspector]
	public GameObject Image1;
	[HideInInspector]
	public GameObject Image2;
	[HideInInspector]
	public GameObject Image3;
	[HideInInspector]
	public GameObject Image4;
	[HideInInspector]
	public GameObject Image5;
	[HideInInspector]
	public GameObject Image6;

	[HideInInspector]
	public Text DeText;
	public string D1;
	public string D2;
	public string D3;
	public string D4;
	public string D5;
	public string D6;


	[HideInInspector]
	public Text pageValue;
	[HideInInspector]
	public int Pvalue;

	public Upgrade U;

	public void Start () {

		// Sets normal game speed, because WaitForSeconds in Go counts scaled time and would stall
		// at a time scale of zero.
		Time.timeScale = 1;
        DeText.text = D1;
		Pvalue = 1;
		pageValue.text = Pvalue.ToString();
		Canvas_pos = Canvas.transform.position;

		Button.transform.position = Canvas_pos;
		Image1.transform.position = Canvas_pos;
		// Pages other than the first are hidden by moving them off screen, not by deactivating
		// them.
		Image2.transform.position = new Vector3(-900, -900 , 0);
		Image3.transform.position = new Vector3(-900, -900 , 0);
		Image4.transform.position = new Vector3(-900, -900 , 0);
		Image5.transform.position = new Vector3(-900, -900 , 0);
		Image6.transform.position = new Vector3(-900, -900 , 0);
	}

	public void Update () {
		pageValue.text = Pvalue.ToString();

		// Wraps both ways: 0 after left on page 1 becomes 6, and 7 after right on page 6 becomes
		// 1.
		if (Pvalue < 1)
			Pvalue = 6;
		if (Pvalue > 6)
			Pvalue = 1;

		// After the wrap, exactly one image sits at Canvas_pos and DeText follows the current
		// page.
		if(Pvalue == 1)
		{
			Image1.transform.position = Canvas_pos;
			DeText.text = D1;
		}
		else
		{
			Image1.transform.position = new Vector3(-900, -900 , 0);
		}
		if(Pvalue == 2)
		{
			Image2.transform.position = Canvas_pos;
			DeText.text = D2;
		}
		else
		{
			Image2.transform.position = new Vector3(-900, -900 , 0);
		}
		if(Pvalue == 3)
		{
			Image3.transform.position = Canvas_pos;
			DeText.text = D3;
		}
		else
		{
			Image3.transform.position = new Vector3(-900, -900 , 0);
		}
		if(Pvalue == 4)
		{
			Image4.transform.position = Canvas_pos;
			DeText.text = D4;
		}
		else
		{
			Image4.transform.position = new Vector3(-900, -900 , 0);
		}
		if(Pvalue == 5)
		{
			Image5.transform.position = Canvas_pos;
			DeText.text = D5;
		}
		else
		{
			Image5.transform.position = new Vector3(-900, -900 , 0);
		}
		if(Pvalue == 6)
		{
			Image6.transform.position = Canvas_pos;
			DeText.text = D6;
		}
		else
		{
			Image6.transform.position = new Vector3(-900, -900 , 0);
		}
	}

	public void left(){
		Pvalue--;
		Instantiate (LeftRightSound, transform.position, transform.rotation);
	}
	public void right(){
		Pvalue++;
		Instantiate (LeftRightSound, transform.position, transform.rotation);
	}
	/// <summary>
	/// A page whose flag is already true does nothing, so the scene change starts only for a new
	/// upgrade; Upgrade writes the flag to PlayerPrefs on its next Update.
	/// </summary>
	public void UpgradeAndGo(){
		if(Pvalue == 1 && Upgrade.U1 == false)
		{
			Upgrade.U1 = true;
			StartCoroutine(Go());
		}

		if(Pvalue == 2 && Upgrade.U2 == false)
		{
			Upgrade.U2 = true;
			StartCoroutine(Go());
		}

		if(Pvalue == 3 && Upgrade.U3 == false)
		{
			Upgrade.U3 = true;
			StartCoroutine(Go());
		}

		if(Pvalue == 4 && Upgrade.U4 == false)
		{
			Upgrade.U4 = true;
			StartCoroutine(Go());
		}

		if(Pvalue == 5 && Upgrade.U5 == false)
		{
			Upgrade.U5 = true;
			StartCoroutine(Go());
		}

		if(Pvalue == 6 && Upgrade.U6 == false)
		{
			Upgrade.U6 = true;
			StartCoroutine(Go());
		}

	}	
	public IEnumerator Go (){
		Instantiate (ButtonSound, transform.position, transform.rotation);
		// Moving Button off screen stops it being pressed again during the three-second wait.
		Button.transform.position = new Vector3(-900, -900 , 0);
		yield return new WaitForSeconds(3);
		Application.LoadLevel("Loading_M");
	}	
	public void Main() {
		// This class only ever sets the colour to green and never sets it back.
		if(Pvalue == 1 && Upgrade.U1 == true)
			DeText.color = Color.green;
		if(Pvalue == 2 && Upgrade.U2 == true)
			DeText.color = Color.green;
		if(Pvalue == 3 && Upgrade.U3 == true)
			DeText.color = Color.green;
		if(Pvalue == 4 && Upgrade.U4 == true)
			DeText.color = Color.green;
		if(Pvalue == 5 && Upgrade.U5 == true)
			DeText.color = Color.green;
		if(Pvalue == 6 && Upgrade.U6 == true)
			DeText.color = Color.green;
	}
}
