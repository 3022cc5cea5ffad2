/*
 * Moves the credits text with a slider. Start resets the slider to its minimum and stores the
 * canvas x, and each frame the text is placed at that x with a height equal to the slider value.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class CreditsSlider : MonoBehaviour {
    public int value;
    public int max;
    public Slider Slider_sl;
    public Text Credits;
    public Vector3 Credits_pos_x;
    public Vector3 Canvas_pos;
    public GameObject Canvas;    
    public int x;
    
    public void Start()
    {
        Slider_sl.value = Slider_sl.minValue;
        Canvas_pos = Canvas.transform.position;
        // The cast drops the fraction, so for example 400.7 becomes 400.
        x = (int)Canvas_pos.x;

    }

    public void Update()
    {
        Credits.transform.position = new Vector3(x, Slider_sl.value, 0);
    }

}
