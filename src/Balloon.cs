/*
 * Adds one to LiveJet.balloon when it starts. On any collision it shows a flying sprite, plays its
 * sound and removes itself 0.07 s later through the delay coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Balloon : MonoBehaviour
{
    public float framesPerSecond;

    public Sprite[] sprites_flying;

    public int index;

    public LiveJet jet;

    public virtual void Start()
    {
        LiveJet.balloon++;
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = sprites_flying[index];
        audio.Play();
        StartCoroutine_Auto(delay());
    }

    public virtual IEnumerator delay()
    {
        yield return new WaitForSeconds(0.07f);
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
