/// <summary>
/// Shows three texts one at a time, advancing each time skip is called, and loads the EltatoLogo
/// scene after the third.
/// </summary>
[System.Serializable]
public class Disclaimer : UnityEngine.MonoBehaviour {
    public UnityEngine.UI.Text Text1;
    public UnityEngine.UI.Text Text2;
    public UnityEngine.UI.Text Text3;
    /// <summary>
    /// skipper is public, so a serialized starting value other than 0 skips ahead.
    /// </summary>
    public int skipper;
    public UnityEngine.GameObject btnSound;
    public virtual void Start() {
        Text1.enabled = true;
        Text2.enabled = false;
        Text3.enabled = false;
    }
    /// <summary>
    /// skipper counts presses: 0 shows Text2, 1 shows Text3 and 2 loads the scene, while any higher
    /// value does nothing. Each handled press spawns btnSound at this object's position.
    /// </summary>
    public virtual void skip() {
        if (skipper == 0) {
            Text1.enabled = false;
            Text2.enabled = true;
            Text3.enabled = false;
            skipper++;
            UnityEngine.Object.Instantiate(btnSound, transform.position, transform.rotation);
        } else if (skipper == 1) {
            Text1.enabled = false;
            Text2.enabled = false;
            Text3.enabled = true;
            skipper++;
            UnityEngine.Object.Instantiate(btnSound, transform.position, transform.rotation);
        } else if (skipper == 2) {
            UnityEngine.Object.Instantiate(btnSound, transform.position, transform.rotation);
            UnityEngine.SceneManagement.SceneManager.LoadScene("EltatoLogo");
        }
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
