[System.Serializable]
public class Clock : UnityEngine.MonoBehaviour {
    public float sec;
    public int skip;
    public Clock() {
    }
    public virtual void Start() {
        skip = (int)((global::UnityEngine.UI.Slider)global::UnityEngine.GameObject.Find("Slider").GetComponent(typeof(global::UnityEngine.UI.Slider))).value;
        global::WinScene.time = 0;
        InvokeRepeating("clock", 1, 1);
    }
    public virtual void Update() {
        skip = (int)((global::UnityEngine.UI.Slider)global::UnityEngine.GameObject.Find("Slider").GetComponent(typeof(global::UnityEngine.UI.Slider))).value;
    }
    public virtual void clock() {
        if (skip == 2) {
            sec += 0.5f;
            global::WinScene.time += 0.5f;
        }
        if (skip == 3) {
            sec += (0.333333343f);
            global::WinScene.time += (0.333333343f);
        }
        if (skip == 1) {
            sec += 1;
            global::WinScene.time += 1;
        }
    }
    public virtual void stop() {
    }
    public virtual void Main() {
    }
}
