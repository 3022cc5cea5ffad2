/// <summary>
/// Runs after a cutscene. The ready coroutine plays a movie, reloads six saved flags from
/// PlayerPrefs, picks the next scene from SceneName, those flags and the MenuButtons open switches,
/// and then loads that scene. Meanwhile Update writes the flags back to PlayerPrefs every frame.
/// The flags are static, so every instance and scene shares them.
/// </summary>
[System.Serializable]
public class AfterCut : UnityEngine.MonoBehaviour {
    public bool TextScene;
    public string SceneName;
    public string MovieName;
    [UnityEngine.HideInInspector()]
    public string NextLevel;
    [System.NonSerialized()]
    public static bool C1;
    [System.NonSerialized()]
    public static bool C2;
    [System.NonSerialized()]
    public static bool C3;
    [System.NonSerialized()]
    public static bool C4;
    [System.NonSerialized()]
    public static bool C5;
    [System.NonSerialized()]
    public static bool C6;
    /// <summary>
    /// These are field defaults only; values serialized on the component replace them.
    /// </summary>
    public AfterCut() {
        SceneName = "DemoScene";
        MovieName = ".mp4";
        NextLevel = "Loading_0";
    }
    public virtual System.Collections.IEnumerator ready() {
        // Resetting here keeps a value from an earlier run from leaking in; it stays Loading_0
        // unless a rule below matches.
        NextLevel = "Loading_0";
        yield return new UnityEngine.WaitForSeconds(0.2f);
        UnityEngine.Handheld.PlayFullScreenMovie(MovieName, UnityEngine.Color.black, UnityEngine.FullScreenMovieControlMode.Hidden);
        // GetInt returns 0 for a missing key, so a flag that was never saved reads as false.
        C1 = UnityEngine.PlayerPrefs.GetInt("C1") == 1;
        C2 = UnityEngine.PlayerPrefs.GetInt("C2") == 1;
        C3 = UnityEngine.PlayerPrefs.GetInt("C3") == 1;
        C4 = UnityEngine.PlayerPrefs.GetInt("C4") == 1;
        C5 = UnityEngine.PlayerPrefs.GetInt("C5") == 1;
        C6 = UnityEngine.PlayerPrefs.GetInt("C6") == 1;
        // C1 is tested before the open1 rule can set it, so setting it there changes the
        // destination only on a later run, after Update has saved it.
        if (C1 == true && SceneName == "DemoScene") {
            NextLevel = "Loading_M";
        }
        if (MenuButtons.open1 == true && SceneName == "DemoScene" && !C1) {
            C1 = true;
        }
        if (MenuButtons.open2 == true && SceneName == "DemoScene") {
            NextLevel = "Loading_M";
        }
        // Each rule pairs one switch with one scene. For example, SceneName Level_3 with open4
        // true gives Loading_M.
        if (MenuButtons.open3 == true && SceneName == "Level_2") {
            NextLevel = "Loading_M";
        }
        if (MenuButtons.open4 == true && SceneName == "Level_3") {
            NextLevel = "Loading_M";
        }
        if (MenuButtons.open5 == true && SceneName == "Level_4") {
            NextLevel = "Loading_M";
        }
        if (MenuButtons.open6 == true && SceneName == "Level_5") {
            NextLevel = "Loading_M";
        }
        if (SceneName == "Level_7") {
            NextLevel = "Loading_M";
        }
        yield return new UnityEngine.WaitForSeconds(0.01f);
        UnityEngine.Debug.Log("C1 = " + C1);
        // TextScene overrides every rule above.
        if (TextScene == true) {
            UnityEngine.SceneManagement.SceneManager.LoadScene("CutScene8_1", UnityEngine.SceneManagement.LoadSceneMode.Single);
        } else {
            UnityEngine.SceneManagement.SceneManager.LoadScene(NextLevel, UnityEngine.SceneManagement.LoadSceneMode.Single);
        }
    }
    public virtual void Update() {
        // Convert.ToInt32 maps true to 1 and false to 0, which matches the == 1 test in ready.
        UnityEngine.PlayerPrefs.SetInt("C1", System.Convert.ToInt32(C1));
        UnityEngine.PlayerPrefs.SetInt("C2", System.Convert.ToInt32(C2));
        UnityEngine.PlayerPrefs.SetInt("C3", System.Convert.ToInt32(C3));
        UnityEngine.PlayerPrefs.SetInt("C4", System.Convert.ToInt32(C4));
        UnityEngine.PlayerPrefs.SetInt("C5", System.Convert.ToInt32(C5));
        UnityEngine.PlayerPrefs.SetInt("C6", System.Convert.ToInt32(C6));
    }
    public virtual void Main() {
    }
}
