/*
 * Reads every touch each frame and treats one that ends within maxSwipeTime (0.5 s) and more than
 * minSwipeDist (50 pixels) from its start as a swipe, with the larger axis giving the direction.
 * Only vertical swipes change rockyFlying's upFlag and downFlag; horizontal ones are classified
 * and then dropped. All touches share one start position, start time and isSwipe, so a second
 * finger's Began replaces the first's, and Canceled blocks every Ended until the next Began.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Swipe3 : MonoBehaviour
{
	public float fingerStartTime;

	public Vector2 fingerStartPos;

	public bool isSwipe;

	public float minSwipeDist;

	public float maxSwipeTime;

	public rockyFlying rockyFly;

	public Swipe3()
	{
		fingerStartPos = Vector2.zero;
		minSwipeDist = 50f;
		maxSwipeTime = 0.5f;
	}

	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			Touch[] touches = Input.touches;
			for (int touchIndex = 0; touchIndex < touches.Length; touchIndex++)
			{
				TouchPhase phase = touches[touchIndex].phase;
				switch (phase)
				{
					case TouchPhase.Began:
					{
						isSwipe = true;
						fingerStartTime = Time.time;
						fingerStartPos = touches[touchIndex].position;
						break;
					}

					case TouchPhase.Canceled:
					{
						isSwipe = false;
						break;
					}

					case TouchPhase.Ended:
					{
						float gestureTime = Time.time - fingerStartTime;
						float gestureDistance = (touches[touchIndex].position - fingerStartPos).magnitude;
						if (!isSwipe || !(gestureTime < maxSwipeTime) || !(gestureDistance > minSwipeDist))
						{
							break;
						}

						Vector2 swipeDelta = touches[touchIndex].position - fingerStartPos;
						Vector2 swipeDirection = Vector2.zero;
						// Ties go vertical. Host's "swipe down" gives (0, -100); an x size of 0 is
						// not above 100, so the direction is (0, -1) and downFlag is raised, while
						// "swipe right" gives (100, 0) and changes no flag.
						if (Mathf.Abs(swipeDelta.x) > Mathf.Abs(swipeDelta.y))
						{
							swipeDirection = Vector2.right * Mathf.Sign(swipeDelta.x);
						}
						else
						{
							swipeDirection = Vector2.up * Mathf.Sign(swipeDelta.y);
						}

						if (swipeDirection.y != 0)
						{
							if (swipeDirection.y > 0)
							{
								rockyFlying.upFlag = true;
								rockyFlying.downFlag = false;
							}
							else
							{
								rockyFlying.downFlag = true;
								rockyFlying.upFlag = false;
							}
						}

						break;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
