/*
 * Spawns one copy of prefab e at this object's position and rotation on the next Update after
 * spawn is set, then clears the flag so each setting gives one instance.
 */
using System;
using UnityEngine;

[Serializable]
public class ExplosionSpawn : MonoBehaviour
{
    public bool spawn;
    public GameObject e;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (spawn == true)
        {
            Instantiate(e, transform.position, transform.rotation);
            spawn = false;
        }
    }
}
