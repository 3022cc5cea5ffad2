/*
 * Keeps two enemies on one field with only one shown at a time. Start looks up the canvas, the
 * RoundSystem on GameManager_ and both enemies by their inspector names. Update then swaps the
 * shown enemy when switchedEnemy is set, brings the survivor forward once when one enemy dies, and
 * starts Dead once both are dead. Health bars are shown by moving them to the canvas position and
 * hidden by parking them at (-900, -900, 0). Dead unlocks a level for Level_4 or Level_5 and loads
 * the next scene two seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class EnemyManager : MonoBehaviour
{
    public string LoadingScreen = "Loading_0";
    public string Enemy1Name;
    [HideInInspector]
    public GameObject enemy1;
    [HideInInspector]
    public EnemyAI enemy2Script;
    [HideInInspector]
    public SpriteRenderer enemy1_sr;

    public string Enemy2Name;
    [HideInInspector]
    public GameObject enemy2;
    [HideInInspector]
    public EnemyAI enemy1Script;
    [HideInInspector]
    public SpriteRenderer enemy2_sr;

    public string inField;

    public GameObject Hbar1;
    public GameObject Hbar2;

    public bool switchedEnemy;
    public float x;
    public float y;

    [HideInInspector]
    public GameObject RoundSystem_;
    [HideInInspector]
    public RoundSystem round;

    public bool p1Dead;
    public bool p2Dead;

    public bool SaveDead1 = true;
    public bool SaveDead2 = true;
    public bool SaveWin = true;

    public GameObject Canvas;
    public Vector3 Canvas_pos;

    public string scene;

    public virtual void Start()
    {
        Canvas = GameObject.Find("Canvas");
        Canvas_pos = Canvas.transform.position;

        RoundSystem_ = GameObject.Find("GameManager_");
        round = (RoundSystem)RoundSystem_.GetComponent(typeof(RoundSystem));

        Hbar1.transform.position = Canvas_pos;
        // Enemy1 starts in the field, so only its bar is placed on the canvas.
        Hbar2.transform.position = new Vector3(-900, -900, 0);

        inField = Enemy1Name;
        enemy1 = GameObject.Find(Enemy1Name);
        enemy2 = GameObject.Find(Enemy2Name);
        enemy1Script = (EnemyAI)enemy1.GetComponent(typeof(EnemyAI));
        enemy2Script = (EnemyAI)enemy2.GetComponent(typeof(EnemyAI));
        enemy1_sr = (SpriteRenderer)enemy1.GetComponent(typeof(SpriteRenderer));
        enemy2_sr = (SpriteRenderer)enemy2.GetComponent(typeof(SpriteRenderer));
    }

    public virtual void Update()
    {
        //CHAR SWITCH
        if (!p1Dead && switchedEnemy == true && inField == Enemy1Name)
        {
            print("before " + inField);
            inField = Enemy2Name;
            enemy1_sr.enabled = false;
            Hbar2.transform.position = Canvas_pos;
            Hbar1.transform.position = new Vector3(-900, -900, 0);
            // The outgoing sprite is hidden now and Change shows the incoming one 0.25 s later, so
            // for that gap neither enemy is drawn.
            Invoke("Change", 0.25f);
            // Clearing the flag stops the next block, which now sees inField equal to Enemy2Name,
            // from swapping straight back in the same frame.
            switchedEnemy = false;
        }
        if (!p2Dead && switchedEnemy == true && inField == Enemy2Name)
        {
            print("before " + inField);
            inField = Enemy1Name;
            enemy2_sr.enabled = false;
            Hbar2.transform.position = new Vector3(-900, -900, 0);
            Hbar1.transform.position = Canvas_pos;
            Invoke("Change", 0.25f);
            switchedEnemy = false;
        }

        // SaveDead1 makes this run only once, and the other enemy and its bar are shown at once,
        // without the Change delay.
        if (p1Dead == true && SaveDead1 == true)
        {
            inField = Enemy2Name;
            enemy1_sr.enabled = false;
            enemy2_sr.enabled = true;

            print("before " + inField);
            inField = Enemy2Name;

            Hbar2.transform.position = Canvas_pos;
            Hbar1.transform.position = new Vector3(-900, -900, 0);
            round.isRound2 = false;
            SaveDead1 = false;
        }
        if (p2Dead == true && SaveDead2 == true)
        {
            inField = Enemy1Name;
            enemy2_sr.enabled = false;
            enemy1_sr.enabled = true;

            print("before " + inField);
            inField = Enemy1Name;

            Hbar2.transform.position = new Vector3(-900, -900, 0);
            Hbar1.transform.position = Canvas_pos;
            round.isRound2 = false;
            SaveDead2 = false;
        }

        // These run every frame, so a dead enemy stays hidden even if Change has just re-enabled
        // its sprite.
        if (p2Dead == true)
            enemy2_sr.enabled = false;
        if (p1Dead == true)
            enemy1_sr.enabled = false;

        if (p1Dead == true && p2Dead == true && SaveWin == true)
        {
            // Cleared before the coroutine starts, so Dead runs only once.
            SaveWin = false;
            StartCoroutine(Dead());
        }
    }

    /// <summary>
    /// Called by name through Invoke, so renaming it breaks the swap. It shows whichever sprite
    /// inField now names and clears round.isRound2.
    /// </summary>
    public virtual void Change()
    {
        round.isRound2 = false;
        if (inField == Enemy2Name)
            enemy2_sr.enabled = true;
        if (inField == Enemy1Name)
            enemy1_sr.enabled = true;

        print("now " + inField);
    }

    public virtual IEnumerator Dead()
    {
        // Any other scene keeps LoadingScreen as set, "Loading_0" by default. These two levels go
        // to a cutscene and save an unlock flag to PlayerPrefs as 1.
        if (scene == "Level_4")
        {
            LoadingScreen = "CutScene8";
            MenuButtons.open4 = true;
            PlayerPrefs.SetInt("open4", (MenuButtons.open4) ? 1 : 0);
        }
        if (scene == "Level_5")
        {
            LoadingScreen = "CutScene10";
            MenuButtons.open5 = true;
            PlayerPrefs.SetInt("open5", (MenuButtons.open5) ? 1 : 0);
        }

        yield return new WaitForSeconds(2);
        Application.LoadLevel(LoadingScreen);
    }
}
