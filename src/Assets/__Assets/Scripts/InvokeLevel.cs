/*
 * Loads the scene named LevelName once, time seconds after Start, through a name-based Invoke of
 * Next.
 */
using System;
using UnityEngine;

[Serializable]
public class InvokeLevel : MonoBehaviour
{
    public string LevelName;
    public float time;

    public virtual void Start()
    {
        Invoke("Next", time);
    }

    public virtual void Next()
    {
        Application.LoadLevel(LevelName);
    }
}
