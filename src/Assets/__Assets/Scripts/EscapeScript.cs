/*
 * Runs a pause menu. escMenu sits off-screen at (-5000, -5000, 0) until Escape is pressed, when it
 * moves to the canvas position and a sound object is spawned. Resume moves it back, Menu loads
 * Loading_M after 0.5 s, and Quit exits the application.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class EscapeScript : MonoBehaviour
{
    public GameObject sound;
    public bool open;
    public GameObject escMenu;
    public float x = 950f;
    public float y = 600f;
    public GameObject Canvas;
    public Vector3 Canvas_pos;

    public virtual void Start()
    {
        Canvas = GameObject.Find("Canvas");
        Canvas_pos = Canvas.transform.position;
        escMenu.transform.position = new Vector3(-5000, -5000, 0);
    }

    public virtual void Update()
    {
        // GetKey is true on every frame the key is held, so the open flag keeps the sound from
        // spawning on each of those frames.
        if (Input.GetKey(KeyCode.Escape) && !open)
        {
            Instantiate(sound, transform.position, transform.rotation);
            escMenu.transform.position = Canvas_pos;
            open = true;
        }
    }

    public virtual void Resume()
    {
        Instantiate(sound, transform.position, transform.rotation);
        escMenu.transform.position = new Vector3(-5000, -5000, 0);
        open = false;
    }

    public virtual void Quit()
    {
        Application.Quit();
    }

    public virtual void Menu()
    {
        Instantiate(sound, transform.position, transform.rotation);
        Invoke("LoadeMenu", 0.5f);
    }

    public virtual void LoadeMenu()
    {
        Application.LoadLevel("Loading_M");
    }
}
