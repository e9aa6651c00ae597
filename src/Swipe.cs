/*
 * Turns a quick one-finger swipe into the shared rockyFlying.upFlag and downFlag. It watches only
 * the first touch: Began stores its position and time and clears moving, and Ended measures time
 * and distance and runs four tests, one per direction. Up and left both raise upFlag and clear
 * downFlag; down and right do the reverse. Each test needs a time below maxSwipeTime, a distance
 * above minSwipeDistance, a sideways drift under 5 pixels, this object's position inside set
 * limits and moving still false, so at most one test fires per touch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Swipe : MonoBehaviour
{
	public float comfortZoneVerticalSwipe;

	public float comfortZoneHorizontalSwipe;

	public float minSwipeDistance;

	public bool allowGoUp;

	public bool allowGoRight;

	public bool allowGoLeft;

	public bool allowGoDown;

	public Vector2 startPos;

	public float startTime;

	public float maxSwipeTime;

	public bool moving;

	public rockyFlying rockyFly;

	public Swipe()
	{
		comfortZoneVerticalSwipe = 5;
		comfortZoneHorizontalSwipe = 5;
		minSwipeDistance = 1;
		allowGoUp = true;
		allowGoRight = true;
		allowGoLeft = true;
		allowGoDown = true;
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			TouchPhase phase = touch.phase;
			switch (phase)
			{
				case TouchPhase.Began:
				{
					startPos = touch.position;
					startTime = Time.time;
					moving = false;
					break;
				}

				case TouchPhase.Ended:
				{
					float swipeTime = Time.time - startTime;
					float swipeDistance = (touch.position - startPos).magnitude;
					// Host's "swipe up" gives a change of (0, 100): the drift of 0 is under 5, the
					// distance of 100 is over 1, the y sign is positive and the Swipe object sits
					// at z 0, below 3. upFlag is therefore raised, provided one frame is shorter
					// than maxSwipeTime.
					if (Mathf.Abs(touch.position.x - startPos.x) < comfortZoneVerticalSwipe && swipeTime < maxSwipeTime && swipeDistance > minSwipeDistance && Mathf.Sign(touch.position.y - startPos.y) > 0 && !moving && transform.position.z < 3 && allowGoUp)
					{
						moving = true;
						rockyFlying.upFlag = true;
						rockyFlying.downFlag = false;
					}

					if (Mathf.Abs(touch.position.x - startPos.x) < comfortZoneVerticalSwipe && swipeTime < maxSwipeTime && swipeDistance > minSwipeDistance && Mathf.Sign(touch.position.y - startPos.y) < 0 && !moving && transform.position.z > -3 && allowGoDown)
					{
						moving = true;
						rockyFlying.downFlag = true;
						rockyFlying.upFlag = false;
					}

					if (Mathf.Abs(touch.position.y - startPos.y) < comfortZoneHorizontalSwipe && swipeTime < maxSwipeTime && swipeDistance > minSwipeDistance && Mathf.Sign(touch.position.x - startPos.x) < 0 && !moving && transform.position.x > -2 && allowGoLeft)
					{
						moving = true;
						rockyFlying.upFlag = true;
						rockyFlying.downFlag = false;
					}

					if (Mathf.Abs(touch.position.y - startPos.y) < comfortZoneHorizontalSwipe && swipeTime < maxSwipeTime && swipeDistance > minSwipeDistance && Mathf.Sign(touch.position.x - startPos.x) > 0 && !moving && transform.position.x < 2 && allowGoRight)
					{
						rockyFlying.downFlag = true;
						rockyFlying.upFlag = false;
						moving = true;
					}

					break;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
