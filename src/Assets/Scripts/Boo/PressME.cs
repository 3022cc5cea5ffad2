/// <summary>
/// Steps the sprite on the object named 1 forward each time p is called, spawning a sound per press
/// and finally setting MenuButtons.fade.
/// </summary>
[System.Serializable]
public class PressME : UnityEngine.MonoBehaviour {
    public UnityEngine.Sprite pic2;
    public UnityEngine.Sprite pic3;
    public UnityEngine.GameObject h;
    public bool d;
    public bool a;
    public bool b;
    public float j;
    public UnityEngine.GameObject sound;
    public virtual void Start() {
        // This is looked up once by name, and p needs it to exist with a SpriteRenderer.
        h = UnityEngine.GameObject.Find("1");
    }
    public virtual void sfx() {
        UnityEngine.Object.Instantiate(sound, transform.position, transform.rotation);
    }
    public virtual void p() {
        sfx();
        UnityEngine.Debug.Log("asd");
        j += 1;
        if (d == true) {
            ((UnityEngine.SpriteRenderer)h.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = pic2;
            d = false;
        }
        if (a == true) {
            ((UnityEngine.SpriteRenderer)h.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = pic3;
            a = false;
        }
        if (b == true) {
            MenuButtons.fade = true;
        }
        // Each flag is set after it is checked, so it acts on the next press. Press 1 sets a,
        // press 2 shows pic3 and sets b, and press 3 onward sets fade.
        if (j == 1) {
            a = true;
        }
        if (j == 2) {
            b = true;
        }
    }
    public virtual void Main() {
    }
}
