/*
 * Plays the hurt, sun and life sounds when another script raises the matching static flag, then
 * clears that flag at once, so one request gives one play. The object also plays its own
 * AudioSource when it collides with a rocky-tagged object.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Audio : MonoBehaviour
{
    [NonSerialized]
    public static bool hurt;

    [NonSerialized]
    public static bool sun;

    [NonSerialized]
    public static bool life;

    public AudioSource hurtSound;

    public AudioSource sunSound;

    public AudioSource lifeSound;

    static Audio()
    {
        hurt = false;
        sun = false;
        life = false;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (hurt)
        {
            hurtSound.Play();
            hurt = false;
        }

        if (sun)
        {
            sunSound.Play();
            sun = false;
        }

        if (life)
        {
            lifeSound.Play();
            life = false;
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "rocky")
        {
            audio.Play();
        }
    }

    public virtual void Main()
    {
    }
}
