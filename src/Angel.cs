/*
 * Only holds an AngelText reference and a static powerValue field, and every lifecycle method here
 * has an empty body.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Angel : MonoBehaviour
{
    public AngelText angTxt;

    [NonSerialized]
    public static float powerValue;

    public Angel()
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
