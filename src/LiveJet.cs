/*
 * Shows remaining lives as up to five star icons and loads scene 2 when lives reach 0 or fail is
 * raised. Each frame it first slides any existing stars to follow rockyFlying.rockyPosition.x. It
 * then maps the even values of Stars.lives to a set of stars: 10 draws all five, and each step of
 * 2 below that removes one more star, star1 first. Each draw and destroy helper first checks its
 * field against null, so calling them every frame does not stack copies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LiveJet : MonoBehaviour
{
    public GameObject star1Prefab;

    public GameObject star2Prefab;

    public GameObject star3Prefab;

    public GameObject star4Prefab;

    public GameObject star5Prefab;

    [NonSerialized]
    public static int balloon;

    /// <summary>
    /// Nothing here clears this flag, so while it is true every Update starts another loadFail,
    /// each of which loads scene 2 after 2 s.
    /// </summary>
    [NonSerialized]
    public static bool fail;

    public Color bgColor;

    public Stars score;

    public GameObject star1;

    public GameObject star2;

    public GameObject star3;

    public GameObject star4;

    public GameObject star5;

    public Stars live;

    public rockyFlying rocky;

    public Target target;

    public GameObject healthGui;

    public GameObject healthGuiP;

    public GameObject sunGui;

    public GameObject sunGuiP;

    static LiveJet()
    {
        fail = false;
    }

    public virtual void Start()
    {
    }

    public virtual IEnumerator loadFail()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel(2);
    }

    public virtual void Update()
    {
        if (fail)
        {
            StartCoroutine_Auto(loadFail());
        }

        if (star1 != null)
        {
            Vector3 star1Position = star1.transform.position;
            // Stars sit 3.5 units ahead of the rocky's x and 0.85 apart: with the rocky at x 10,
            // star1 is at 13.5 and star5 at 16.9.
            star1Position.x = rockyFlying.rockyPosition.x + 3.5f;
            star1.transform.position = star1Position;
        }

        if (star2 != null)
        {
            Vector3 star2Position = star2.transform.position;
            star2Position.x = rockyFlying.rockyPosition.x + 0.85f + 3.5f;
            star2.transform.position = star2Position;
        }

        if (star3 != null)
        {
            Vector3 star3Position = star3.transform.position;
            star3Position.x = rockyFlying.rockyPosition.x + 1.7f + 3.5f;
            star3.transform.position = star3Position;
        }

        if (star4 != null)
        {
            Vector3 star4Position = star4.transform.position;
            star4Position.x = rockyFlying.rockyPosition.x + 2.55f + 3.5f;
            star4.transform.position = star4Position;
        }

        if (star5 != null)
        {
            Vector3 star5Position = star5.transform.position;
            star5Position.x = rockyFlying.rockyPosition.x + 3.4f + 3.5f;
            star5.transform.position = star5Position;
        }

        // Only the listed even values act; an odd count, or one above 10, leaves the stars
        // unchanged for that frame.
        int lives = Stars.lives;
        if (lives == 10)
        {
            drawStar1();
            drawStar2();
            drawStar3();
            drawStar4();
            drawStar5();
        }
        else
        {
            // Each case removes only its own star and relies on earlier frames having removed the
            // ones before it; at 6, for example, only star2 is removed.
            if (lives == 8)
            {
                destroyStar1();
                drawStar2();
                drawStar3();
                drawStar4();
                drawStar5();
            }
            else
            {
                if (lives == 6)
                {
                    destroyStar2();
                    drawStar3();
                    drawStar4();
                    drawStar5();
                }
                else
                {
                    if (lives == 4)
                    {
                        destroyStar3();
                        drawStar4();
                        drawStar5();
                    }
                    else
                    {
                        if (lives == 2)
                        {
                            destroyStar4();
                            drawStar5();
                        }
                        else
                        {
                            // At 0 the last star is removed and wait loads scene 2 after 0.1 s,
                            // with a new wait started on every frame until the scene changes.
                            if (lives == 0)
                            {
                                destroyStar5();
                                StartCoroutine_Auto(wait());
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual IEnumerator wait()
    {
        yield return new WaitForSeconds(0.1f);
        Application.LoadLevel(2);
    }

    public virtual void destroyStar1()
    {
        if (star1 != null)
        {
            UnityEngine.Object.Destroy(star1);
        }
    }

    public virtual void destroyStar2()
    {
        if (star2 != null)
        {
            UnityEngine.Object.Destroy(star2);
        }
    }

    public virtual void destroyStar3()
    {
        if (star3 != null)
        {
            UnityEngine.Object.Destroy(star3);
        }
    }

    public virtual void destroyStar4()
    {
        if (star4 != null)
        {
            UnityEngine.Object.Destroy(star4);
        }
    }

    public virtual void destroyStar5()
    {
        if (star5 != null)
        {
            UnityEngine.Object.Destroy(star5);
        }
    }

    public virtual void drawStar1()
    {
        if (star1 == null)
        {
            // Stars are spawned at fixed x from -0.42 down to -3.77 at y -4; Update then
            // overwrites their x so they trail the rocky.
            star1 = (GameObject)UnityEngine.Object.Instantiate(star1Prefab, new Vector3(-0.42f, -4, 0), Quaternion.identity);
        }
    }

    public virtual void drawStar2()
    {
        if (star2 == null)
        {
            star2 = (GameObject)UnityEngine.Object.Instantiate(star2Prefab, new Vector3(-1.27f, -4, 0), Quaternion.identity);
        }
    }

    public virtual void drawStar3()
    {
        if (star3 == null)
        {
            star3 = (GameObject)UnityEngine.Object.Instantiate(star3Prefab, new Vector3(-2.15f, -4, 0), Quaternion.identity);
        }
    }

    public virtual void drawStar4()
    {
        if (star4 == null)
        {
            star4 = (GameObject)UnityEngine.Object.Instantiate(star4Prefab, new Vector3(-2.97f, -4, 0), Quaternion.identity);
        }
    }

    public virtual void drawStar5()
    {
        if (star5 == null)
        {
            star5 = (GameObject)UnityEngine.Object.Instantiate(star5Prefab, new Vector3(-3.77f, -4, 0), Quaternion.identity);
        }
    }

    public virtual void Main()
    {
    }
}
