/*
 * An empty MonoBehaviour whose Start and Update do nothing, so attaching it has no effect.
 */
using System;
using UnityEngine;

[Serializable]
public class java : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
