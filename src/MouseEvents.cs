/*
 * Releasing the mouse over this object calls reset through pow, sets Power.level to 1 and loads
 * scene 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MouseEvents : MonoBehaviour
{
    public Power pow;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUp()
    {
        pow.reset();
        Power.level = 1;
        Application.LoadLevel(1);
    }

    public virtual void Main()
    {
    }
}
