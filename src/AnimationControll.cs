/*
 * Changes the sprite frame on ring-tagged targets after Force raises one of three static flags on
 * a hit. The frame is picked from time since level load, so it lands at whatever point the cycle
 * has reached. tabAnim and ballAnim are cleared after a single frame change, so ring2, ring3 and
 * ring5 hits show one frame. boardAnim is never cleared here, so ring4 objects keep cycling.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AnimationControll : MonoBehaviour
{
    [NonSerialized]
    public static bool tabAnim;

    [NonSerialized]
    public static bool boardAnim;

    [NonSerialized]
    public static bool ballAnim;

    public float framesPerSecond;

    public Sprite[] sprites;

    public int index;

    static AnimationControll()
    {
        tabAnim = false;
        boardAnim = false;
        ballAnim = false;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (tabAnim)
        {
            if ((gameObject.tag == "ring2" || gameObject.tag == "ring3"))
            {
                index = 0;
                // For example, 2.5 s at 8 fps gives index 20, and with 6 sprites 20 % 6 = 4.
                index = (int)(Time.timeSinceLevelLoad * framesPerSecond);
                index %= sprites.Length;
                ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = sprites[index];
                // The first ring2 or ring3 object whose Update runs clears this flag, so other
                // objects with those tags do not change frame for that hit.
                tabAnim = false;
                return;
            }
        }

        if (boardAnim && gameObject.tag == "ring4")
        {
            index = 0;
            index = (int)(Time.timeSinceLevelLoad * framesPerSecond);
            index %= sprites.Length;
            ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = sprites[index];
        }
        else
        {
            if (ballAnim && gameObject.tag == "ring5")
            {
                index = 0;
                index = (int)(Time.timeSinceLevelLoad * framesPerSecond);
                index %= sprites.Length;
                ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = sprites[index];
                ballAnim = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
