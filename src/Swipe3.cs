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
			int num = 0;
			int num2 = touches.Length;
			for (; num < num2; num++)
			{
				TouchPhase phase = touches[num].phase;
				switch (phase)
				{
					case TouchPhase.Began:
					{
						isSwipe = true;
						fingerStartTime = Time.time;
						fingerStartPos = touches[num].position;
						break;
					}

					case TouchPhase.Canceled:
					{
						isSwipe = false;
						break;
					}

					case TouchPhase.Ended:
					{
						float num3 = Time.time - fingerStartTime;
						float num4 = (touches[num].position - fingerStartPos).magnitude;
						if (!isSwipe || !(num3 < maxSwipeTime) || !(num4 > minSwipeDist))
						{
							break;
						}

						Vector2 vector = touches[num].position - fingerStartPos;
						Vector2 vector2 = Vector2.zero;
						if (Mathf.Abs(vector.x) > Mathf.Abs(vector.y))
						{
							vector2 = Vector2.right * Mathf.Sign(vector.x);
						}
						else
						{
							vector2 = Vector2.up * Mathf.Sign(vector.y);
						}

						if (vector2.y != 0)
						{
							if (vector2.y > 0)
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
