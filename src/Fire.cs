/*
 * Fires the projectile when the mouse is released over this object, and runs teardown once Force
 * raises destroyRockey. OnMouseUp runs as a coroutine. If no projectile exists, it moves the dummy
 * to z -10 and spawns rockyPrefab half a unit above AimKids.kidsGun, rotated by Power.angel + 10
 * degrees. It then plays the shot sound, sets Force.fire so Force applies the launch, and holds
 * the smoke object at z -0.5 for 0.1 s before moving it to z 100.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Fire : MonoBehaviour
{
    public Force force;

    public AimKids aimPosition;

    public View view;

    public GameObject rockyPrefab;

    public object rocky;

    public Power power;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Force.destroyRockey)
        {
            StartCoroutine_Auto(destroy());
        }
    }

    public virtual IEnumerator OnMouseUp()
    {
        if (RuntimeServices.EqualityOperator(rocky, null))
        {
            Vector3 dummyPosition = GameObject.FindGameObjectWithTag("dummyRocky").transform.position;
            dummyPosition.z = -10;
            GameObject.FindGameObjectWithTag("dummyRocky").transform.position = dummyPosition;
            // The spawn is stored in rocky, and the null check above only allows a new shot while
            // rocky is empty.
            rocky = (GameObject)UnityEngine.Object.Instantiate(rockyPrefab, new Vector3(AimKids.kidsGun.x, AimKids.kidsGun.y + 0.5f, 0), Quaternion.Euler(0, 0, Power.angel + 10));
            audio.Play();
            Vector3 smokePosition = GameObject.FindGameObjectWithTag("smoke").transform.position;
            smokePosition.z = -0.5f;
            GameObject.FindGameObjectWithTag("smoke").transform.position = smokePosition;
            Force.fire = true;
            yield return new WaitForSeconds(0.1f);
            Vector3 smokeHiddenPosition = GameObject.FindGameObjectWithTag("smoke").transform.position;
            smokeHiddenPosition.z = 100;
            GameObject.FindGameObjectWithTag("smoke").transform.position = smokeHiddenPosition;
        }
    }

    public virtual IEnumerator destroy()
    {
        // Clearing the flag at once stops Update from starting a second destroy coroutine on the
        // next frame while this one waits.
        Force.destroyRockey = false;
        yield return new WaitForSeconds(2);
        Force.destroyRockey = false;
        // After the 2 s wait, View.backward is raised for other scripts, and Force's FixedUpdate
        // also checks it.
        View.backward = true;
        object rockyObject = rocky;
        if (!(rockyObject is UnityEngine.Object)) rockyObject = RuntimeServices.Coerce(rockyObject, typeof(UnityEngine.Object));
        UnityEngine.Object.Destroy((UnityEngine.Object)rockyObject);
        // FindGameObjectWithTag returns a single object, so this removes one rocky-tagged object
        // besides the spawn held in rocky.
        UnityEngine.Object.Destroy(GameObject.FindGameObjectWithTag("rocky"));
    }

    public virtual void Main()
    {
    }
}
