/*
 * Checks every frame for the current Power.level: it copies Stars.score into that level's slot and
 * adds up the slots from level 1 to the current level. When that sum beats the best stored under
 * the PlayerPrefs key "Scores", it saves the sum and shows the topP prefab for 3 seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BestScore : MonoBehaviour
{
    public Stars mov;

    public Power pow;

    public GameObject top;

    public GameObject topP;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Power.level == 1)
        {
            Stars.scoreL1 = Stars.score;
            // GetInt returns 0 when the key is missing, so on the first run any positive score
            // becomes the best.
            if ((Stars.score > PlayerPrefs.GetInt("Scores")))
            {
                PlayerPrefs.SetInt("Scores", Stars.score);
                StartCoroutine_Auto(topA());
            }
        }
        else
        {
            if (Power.level == 2)
            {
                Stars.scoreL2 = Stars.score;
                // For example, if level 1 ended at 1200 and level 2 stands at 900, the total 2100
                // is compared with the stored best.
                if ((Stars.scoreL2 + Stars.scoreL1 > PlayerPrefs.GetInt("Scores")))
                {
                    PlayerPrefs.SetInt("Scores", Stars.scoreL2 + Stars.scoreL1);
                    StartCoroutine_Auto(topA());
                }
            }
            else
            {
                if (Power.level == 3)
                {
                    Stars.scoreL3 = Stars.score;
                    if ((Stars.scoreL2 + Stars.scoreL1 + Stars.scoreL3 > PlayerPrefs.GetInt("Scores")))
                    {
                        PlayerPrefs.SetInt("Scores", Stars.scoreL2 + Stars.scoreL1 + Stars.scoreL3);
                        StartCoroutine_Auto(topA());
                    }
                }
            }
        }

        print(RuntimeServices.op_Addition("best ", PlayerPrefs.GetInt("Scores")));
    }

    public virtual IEnumerator topA()
    {
        top = (GameObject)UnityEngine.Object.Instantiate(topP, new Vector3(0, 3.25f, 0), Quaternion.identity);
        yield return new WaitForSeconds(3);
        UnityEngine.Object.Destroy(top);
    }

    public virtual void Main()
    {
    }
}
