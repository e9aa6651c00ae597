/*
 * Copies this object's position into the static kidsGun field every frame, so other scripts can
 * read the current launch point.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AimKids : MonoBehaviour
{
    [NonSerialized]
    public static Vector3 kidsGun;

    public AimKids()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        kidsGun = gameObject.transform.position;
    }

    public virtual void Main()
    {
    }
}
