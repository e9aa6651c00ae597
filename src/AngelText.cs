/*
 * Shows the static angel counter on the attached GUIText and rewrites the text every frame, so a
 * change made by any script appears on the next frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AngelText : MonoBehaviour
{
    [NonSerialized]
    public static int angel;

    public AngelText()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        guiText.text = RuntimeServices.op_Addition(angel, string.Empty);
    }

    public virtual void Main()
    {
    }
}
