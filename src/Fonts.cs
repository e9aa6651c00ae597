/*
 * Has no behaviour, because the constructor and every lifecycle method are empty.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Fonts : MonoBehaviour
{
    public Fonts()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
