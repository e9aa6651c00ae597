/*
 * A Unity component whose Start, Update and Main methods are empty, so it does nothing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Instruction : MonoBehaviour
{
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
