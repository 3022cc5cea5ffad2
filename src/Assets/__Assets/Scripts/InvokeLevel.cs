using System;
using UnityEngine;
using Boo.Lang.Runtime;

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
