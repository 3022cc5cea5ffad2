/*
 * Destroys its own GameObject time seconds after Start, through a name-based Invoke of Death.
 */
using System;
using UnityEngine;

[Serializable]
public class InvokeDestroy : MonoBehaviour
{
    public float time;

    public virtual void Start()
    {
        Invoke("Death", time);
    }

    public virtual void Death()
    {
        Destroy(gameObject);
    }
}
