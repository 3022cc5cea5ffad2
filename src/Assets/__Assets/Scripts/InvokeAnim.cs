/*
 * Looks up this object's Animator in Start and schedules FinalAttack, which plays its TrunksVanish
 * state once, time seconds later (8 by default).
 */
using System;
using UnityEngine;

[Serializable]
public class InvokeAnim : MonoBehaviour
{
    public Animator anim;
    public bool AllowScene;
    public float time = 8f;

    public virtual void Start()
    {
        anim = (Animator)gameObject.GetComponent(typeof(Animator));
        Invoke("FinalAttack", time);
    }

    public virtual void Update()
    {
    }

    public virtual void FinalAttack()
    {
        anim.Play("TrunksVanish");
    }
}
