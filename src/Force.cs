/*
 * Drives the projectile after launch. Fire sets the static fire flag, and the next Update turns on
 * gravity and sets a start velocity from Power.power and Power.angel. While the projectile flies,
 * it cycles its sprite, and FixedUpdate moves the main camera's x along with it until the camera
 * reaches 115. On a collision it changes score, lives and Target.targetNumber by the tag of what
 * it hit and can spawn a result object into rocky. The next Update then starts delayDestroy, which
 * hides the projectile and raises destroyRockey so Fire runs its teardown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Force : MonoBehaviour
{
    [NonSerialized]
    public static bool fire;

    [NonSerialized]
    public static bool destroyRockey;

    public Power power;

    public View view;

    public Target target;

    public Stars star;

    public MoveWheel move;

    public Stars start;

    public AnimationControll animControll;

    public float current;

    public float previous;

    public bool downFlag;

    public float framesPerSecond;

    public Sprite[] sprites_flying;

    public bool destroyFlag;

    public GameObject rocky_win;

    public GameObject rocky_win_tub;

    public GameObject rocky_fail;

    public GameObject rocky_fire;

    public GameObject rocky_smash;

    public GameObject rocky_smashP;

    /// <summary>
    /// Holds the result object spawned on a hit, and each spawn site checks that it is empty, so
    /// one projectile spawns at most one result object.
    /// </summary>
    public object rocky;

    public Force()
    {
        // previous is the last frame's height; starting it at -20 makes the first frame count as
        // rising for any start height above -20.
        previous = -20;
    }

    static Force()
    {
        fire = false;
        destroyRockey = false;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (fire)
        {
            // Cleared first so the launch is applied only once per shot.
            fire = false;
            rigidbody.useGravity = true;
            // For example, power 100 and angle 40 give vx = 5 + 5 + 40 = 50 and vy = 5 + 4 + 5 =
            // 14; the impulse of 15 along the body's local up is then added on top.
            rigidbody.velocity = new Vector3(5 + Power.power / 20 + Power.angel, 5 + Power.power / 25 + Power.angel / 8, 0);
            rigidbody.AddRelativeForce(Vector3.up * 15, ForceMode.Impulse);
        }

        current = gameObject.transform.position.y;
        // Once y is lower than last frame's value, the rotation's raw z component is set to zero
        // on every falling frame.
        if (!(current >= previous))
        {
            Quaternion currentRotation = gameObject.transform.rotation;
            currentRotation.z = 0;
            gameObject.transform.rotation = currentRotation;
        }

        previous = current;
        // The frame comes from time since level load; at 1.3 s and 10 fps, 13 % 4 sprites gives
        // frame 1.
        float frame = Time.timeSinceLevelLoad * framesPerSecond;
        frame %= sprites_flying.Length;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = sprites_flying[(int)frame];
        // OnCollisionEnter sets destroyFlag, and delayDestroy clears it straight away, so only one
        // coroutine starts per hit.
        if (destroyFlag)
        {
            StartCoroutine_Auto(delayDestroy());
        }
    }

    public virtual void FixedUpdate()
    {
        // The camera follows the body's x only while the camera is below 115, which caps how far
        // it scrolls; nothing here moves it back.
        if (!(GameObject.Find("Main Camera").transform.position.x >= 115))
        {
            Vector3 cameraPosition = GameObject.Find("Main Camera").transform.position;
            cameraPosition.x = rigidbody.position.x;
            GameObject.Find("Main Camera").transform.position = cameraPosition;
        }

        // Once View.backward is set, the result object held in rocky is also destroyed here on
        // each physics step.
        if (View.backward)
        {
            if (!RuntimeServices.EqualityOperator(rocky, null))
            {
                object rockyObject = rocky;
                if (!(rockyObject is UnityEngine.Object)) rockyObject = RuntimeServices.Coerce(rockyObject, typeof(UnityEngine.Object));
                UnityEngine.Object.Destroy((UnityEngine.Object)rockyObject);
            }
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // Every collision, whatever the tag, leads Update to start delayDestroy on the next frame.
        destroyFlag = true;
        // The ring tags count a target. ring adds 1 life, while ring2, ring3, ring4 and ring5 add
        // 2 lives and raise the matching AnimationControll flag. For ring, ring2 and ring3, the
        // 1000 points and the clearing of View.targetFlag happen only while rocky is empty,
        // together with the win spawn. ring4 and ring5 always apply both.
        if (collision.gameObject.tag == "ring")
        {
            Target.targetNumber++;
            Stars.lives++;
            if (RuntimeServices.EqualityOperator(rocky, null))
            {
                rocky = (GameObject)UnityEngine.Object.Instantiate(rocky_win, new Vector3(gameObject.transform.position.x + 3, -2.23f, 0), Quaternion.identity);
                View.targetFlag = false;
                Stars.score += 1000;
            }
        }
        else
        {
            if ((collision.gameObject.tag == "ring2" || collision.gameObject.tag == "ring3"))
            {
                Target.targetNumber++;
                AnimationControll.tabAnim = true;
                Stars.lives += 2;
                if (RuntimeServices.EqualityOperator(rocky, null))
                {
                    rocky = (GameObject)UnityEngine.Object.Instantiate(rocky_win_tub, new Vector3(gameObject.transform.position.x, -1, 0), Quaternion.identity);
                    View.targetFlag = false;
                    Stars.score += 1000;
                }
            }
            else
            {
                if (collision.gameObject.tag == "ring4")
                {
                    Target.targetNumber++;
                    AnimationControll.boardAnim = true;
                    Stars.lives += 2;
                    View.targetFlag = false;
                    Stars.score += 1000;
                }
                else
                {
                    if (collision.gameObject.tag == "ring5")
                    {
                        Target.targetNumber++;
                        AnimationControll.ballAnim = true;
                        View.targetFlag = false;
                        Stars.score += 1000;
                        Stars.lives += 2;
                    }
                    else
                    {
                        // Penalties are 100 score for cube and 300 for fire_block and hurdle.
                        // Score is taken only when it covers the full cost, and lives stop at 0;
                        // for example, a score of 250 stays 250 after a hurdle. A tag not listed
                        // changes nothing, but the projectile is still torn down.
                        if (collision.gameObject.tag == "cube")
                        {
                            if (Stars.score >= 100) Stars.score -= 100;
                            if (Stars.lives > 0) Stars.lives--;
                            if (RuntimeServices.EqualityOperator(rocky, null)) rocky = (GameObject)UnityEngine.Object.Instantiate(rocky_fail, new Vector3(gameObject.transform.position.x + 1, -3, 0), Quaternion.identity);
                        }
                        else
                        {
                            if (collision.gameObject.tag == "fire_block")
                            {
                                if (Stars.score >= 300) Stars.score -= 300;
                                if (Stars.lives > 0) Stars.lives--;
                                if (RuntimeServices.EqualityOperator(rocky, null)) rocky = (GameObject)UnityEngine.Object.Instantiate(rocky_fire, new Vector3(gameObject.transform.position.x + 3, -2, 0), Quaternion.identity);
                            }
                            else
                            {
                                if (collision.gameObject.tag == "hurdle")
                                {
                                    if (Stars.score >= 300) Stars.score -= 300;
                                    if (Stars.lives > 0) Stars.lives--;
                                    if (RuntimeServices.EqualityOperator(rocky, null)) rocky = (GameObject)UnityEngine.Object.Instantiate(rocky_smashP, new Vector3(gameObject.transform.position.x - 0.8f, gameObject.transform.position.y, 0), Quaternion.identity);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public virtual IEnumerator delayDestroy()
    {
        // Clearing destroyFlag stops Update from starting this coroutine again, and raising
        // destroyRockey makes Fire's Update start its own 2 s teardown.
        destroyFlag = false;
        destroyRockey = true;
        gameObject.active = false;
        yield return new WaitForSeconds(2);
        View.backward = true;
        object rockyObject = rocky;
        if (!(rockyObject is UnityEngine.Object)) rockyObject = RuntimeServices.Coerce(rockyObject, typeof(UnityEngine.Object));
        UnityEngine.Object.Destroy((UnityEngine.Object)rockyObject);
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
