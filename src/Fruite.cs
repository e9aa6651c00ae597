/*
 * A Unity component that removes its own game object as soon as any physics collision with it
 * begins.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Fruite : MonoBehaviour
{
    public Stars score;

    public Fruite()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // Unity carries out the destroy after the current frame's update, not at once.
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
