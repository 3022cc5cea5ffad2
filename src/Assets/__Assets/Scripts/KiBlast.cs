/*
 * Spawns the Explosion prefab at this object's current position and rotation time seconds after
 * Start. The object itself is left in place.
 */
using System;
using UnityEngine;

[Serializable]
public class KiBlast : MonoBehaviour
{
    public float time;
    public GameObject Explosion;

    public virtual void Start()
    {
        Invoke("explode", time);
    }

    public virtual void explode()
    {
        Instantiate(Explosion, transform.position, transform.rotation);
    }
}
