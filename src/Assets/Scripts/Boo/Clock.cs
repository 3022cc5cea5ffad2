/// <summary>
/// Counts elapsed time into sec and the shared WinScene.time. Once per second, after a one-second
/// delay, clock adds 1/skip, where skip comes from a slider that is re-read every frame.
/// </summary>
[System.Serializable]
public class Clock : UnityEngine.MonoBehaviour {
    public float sec;
    public int skip;
    public virtual void Start() {
        // The cast truncates the slider value, so 2.9 gives skip 2.
        skip = (int)((UnityEngine.UI.Slider)UnityEngine.GameObject.Find("Slider").GetComponent(typeof(UnityEngine.UI.Slider))).value;
        WinScene.time = 0;
        InvokeRepeating("clock", 1, 1);
    }
    public virtual void Update() {
        skip = (int)((UnityEngine.UI.Slider)UnityEngine.GameObject.Find("Slider").GetComponent(typeof(UnityEngine.UI.Slider))).value;
    }
    public virtual void clock() {
        // Only skip values 1, 2 and 3 add time, and skip 3 adds a third of a second per tick. Any
        // other value stops the counting.
        if (skip == 2) {
            sec += 0.5f;
            WinScene.time += 0.5f;
        }
        if (skip == 3) {
            sec += 1f / 3;
            WinScene.time += 1f / 3;
        }
        if (skip == 1) {
            sec += 1;
            WinScene.time += 1;
        }
    }
    public virtual void stop() {
    }
    public virtual void Main() {
    }
}
