using System;
using UnityEngine;
using Boo.Lang.Runtime;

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
