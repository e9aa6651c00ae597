using System;

using System.Collections;

using System.Collections.Generic;

using UnityEngine;

using Boo.Lang.Runtime;

[Serializable]
public class StarDown : MonoBehaviour
{
	public Power power;

	public GameObject moveLayer;

	public Sprite activeS;

	public Sprite inActiveS;

	public StarDown()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Power.power == 10)
		{
			enable10();
		}
		else
		{
			if (Power.power == 20)
			{
				enable20();
			}
			else
			{
				if (Power.power == 30)
				{
					enable30();
				}
				else
				{
					if (Power.power == 40)
					{
						enable40();
					}
					else
					{
						if (Power.power == 50)
						{
							enable50();
						}
						else
						{
							if (Power.power == 60)
							{
								enable60();
							}
							else
							{
								if (Power.power == 70)
								{
									enable70();
								}
							}
						}
					}
				}
			}
		}
	}

	public virtual void enable70()
	{
		((SpriteRenderer)GameObject.FindWithTag("star10").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star20").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star30").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star40").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star50").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star60").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star70").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
	}

	public virtual void enable60()
	{
		((SpriteRenderer)GameObject.FindWithTag("star10").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star20").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star30").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star40").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star50").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star60").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star70").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
	}

	public virtual void enable50()
	{
		((SpriteRenderer)GameObject.FindWithTag("star10").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star20").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star30").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star40").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star50").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star60").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star70").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
	}

	public virtual void enable40()
	{
		((SpriteRenderer)GameObject.FindWithTag("star10").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star20").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star30").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star40").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star50").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star60").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star70").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
	}

	public virtual void enable30()
	{
		((SpriteRenderer)GameObject.FindWithTag("star10").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star20").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star30").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star40").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star50").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star60").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star70").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
	}

	public virtual void enable20()
	{
		((SpriteRenderer)GameObject.FindWithTag("star10").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star20").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star30").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star40").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star50").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star60").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star70").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
	}

	public virtual void enable10()
	{
		((SpriteRenderer)GameObject.FindWithTag("star10").GetComponent(typeof(SpriteRenderer))).sprite = activeS;
		((SpriteRenderer)GameObject.FindWithTag("star20").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star30").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star40").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star50").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star60").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
		((SpriteRenderer)GameObject.FindWithTag("star70").GetComponent(typeof(SpriteRenderer))).sprite = inActiveS;
	}

	public virtual void OnMouseDown()
	{
		if (((Component)this).gameObject.tag == "star10")
		{
			Power.power = 10;
		}

		if (((Component)this).gameObject.tag == "star20")
		{
			Power.power = 20;
		}

		if (((Component)this).gameObject.tag == "star30")
		{
			Power.power = 30;
		}

		if (((Component)this).gameObject.tag == "star40")
		{
			Power.power = 40;
		}

		if (((Component)this).gameObject.tag == "star50")
		{
			Power.power = 50;
		}

		if (((Component)this).gameObject.tag == "star60")
		{
			Power.power = 60;
		}

		if (((Component)this).gameObject.tag == "star70")
		{
			Power.power = 70;
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class StarPower : MonoBehaviour
{
	public Power power;

	public object star1;

	public object star2;

	public object star3;

	public object star4;

	public object star5;

	public object star6;

	public object star7;

	public GameObject star1Prefab;

	public GameObject star2Prefab;

	public GameObject star3Prefab;

	public GameObject star4Prefab;

	public GameObject star5Prefab;

	public GameObject star6Prefab;

	public GameObject star7Prefab;

	public GameObject moveLayer;

	public StarPower()
	{
	}

	public virtual void Start()
	{
		star1Draw();
		star2Draw();
		star3Draw();
		star4Draw();
		star5Draw();
		star6Draw();
		star7Draw();
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		if (((Component)this).gameObject.tag == "star10")
		{
			Power.power = 10;
		}

		if (((Component)this).gameObject.tag == "star20")
		{
			Power.power = 20;
		}

		if (((Component)this).gameObject.tag == "star30")
		{
			Power.power = 30;
		}

		if (((Component)this).gameObject.tag == "star40")
		{
			Power.power = 40;
		}

		if (((Component)this).gameObject.tag == "star50")
		{
			Power.power = 50;
		}

		if (((Component)this).gameObject.tag == "star60")
		{
			Power.power = 60;
		}

		if (((Component)this).gameObject.tag == "star70")
		{
			Power.power = 70;
		}
	}

	public virtual void star1Draw()
	{
		if (RuntimeServices.EqualityOperator(star1, null))
		{
			star1 = (GameObject)UnityEngine.Object.Instantiate(star1Prefab, new Vector3(4.81f, -3.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void star2Draw()
	{
		if (RuntimeServices.EqualityOperator(star2, null))
		{
			star2 = (GameObject)UnityEngine.Object.Instantiate(star2Prefab, new Vector3(5.24f, -3.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void star3Draw()
	{
		if (RuntimeServices.EqualityOperator(star3, null))
		{
			star3 = (GameObject)UnityEngine.Object.Instantiate(star3Prefab, new Vector3(5.69f, -3.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void star4Draw()
	{
		if (RuntimeServices.EqualityOperator(star4, null))
		{
			star4 = (GameObject)UnityEngine.Object.Instantiate(star4Prefab, new Vector3(6.12f, -3.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void star5Draw()
	{
		if (RuntimeServices.EqualityOperator(star5, null))
		{
			star5 = (GameObject)UnityEngine.Object.Instantiate(star5Prefab, new Vector3(6.58f, -3.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void star6Draw()
	{
		if (RuntimeServices.EqualityOperator(star6, null))
		{
			star6 = (GameObject)UnityEngine.Object.Instantiate(star6Prefab, new Vector3(7.02f, -3.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void star7Draw()
	{
		if (RuntimeServices.EqualityOperator(star7, null))
		{
			star7 = (GameObject)UnityEngine.Object.Instantiate(star7Prefab, new Vector3(7.46f, -3.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class Stars : MonoBehaviour
{
	[NonSerialized]
	public static int score;

	[NonSerialized]
	public static int lives = 10;

	[NonSerialized]
	public static int scoreL1;

	[NonSerialized]
	public static int scoreL2;

	[NonSerialized]
	public static int scoreL3;

	[NonSerialized]
	public static int sunR;

	[NonSerialized]
	public static int prevScore;

	[NonSerialized]
	public static int balloonR;

	[NonSerialized]
	public static int fruites;

	public GameObject star1Prefab;

	public GameObject star2Prefab;

	public GameObject star3Prefab;

	public GameObject star4Prefab;

	public GameObject star5Prefab;

	public object star1;

	public object star2;

	public object star3;

	public object star4;

	public object star5;

	public GameObject star1HalfPrefab;

	public GameObject star2HalfPrefab;

	public GameObject star3HalfPrefab;

	public GameObject star4HalfPrefab;

	public GameObject star5HalfPrefab;

	public object star1Half;

	public object star2Half;

	public object star3Half;

	public object star4Half;

	public object star5Half;

	public Stars()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		int num = lives;
		switch (num)
		{
			case 10:
			{
				drawStar1();
				drawStar2();
				drawStar3();
				drawStar4();
				drawStar5();
				break;
			}

			case 8:
			{
				destroyStar1();
				drawStar2();
				drawStar3();
				drawStar4();
				drawStar5();
				break;
			}

			case 6:
			{
				destroyStar2();
				drawStar3();
				drawStar4();
				drawStar5();
				break;
			}

			case 4:
			{
				destroyStar3();
				drawStar4();
				drawStar5();
				break;
			}

			case 2:
			{
				destroyStar4();
				drawStar5();
				break;
			}

			case 0:
			{
				destroyStar5();
				StartCoroutine_Auto(wait());
				break;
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
		if (!RuntimeServices.EqualityOperator(star1, null))
		{
			object obj = star1;
			if (!(obj is UnityEngine.Object))
			{
				obj = RuntimeServices.Coerce(obj, typeof(UnityEngine.Object));
			}

			UnityEngine.Object.Destroy((UnityEngine.Object)obj);
		}
	}

	public virtual void destroyStar2()
	{
		if (!RuntimeServices.EqualityOperator(star2, null))
		{
			object obj = star2;
			if (!(obj is UnityEngine.Object))
			{
				obj = RuntimeServices.Coerce(obj, typeof(UnityEngine.Object));
			}

			UnityEngine.Object.Destroy((UnityEngine.Object)obj);
		}
	}

	public virtual void destroyStar3()
	{
		if (!RuntimeServices.EqualityOperator(star3, null))
		{
			object obj = star3;
			if (!(obj is UnityEngine.Object))
			{
				obj = RuntimeServices.Coerce(obj, typeof(UnityEngine.Object));
			}

			UnityEngine.Object.Destroy((UnityEngine.Object)obj);
		}
	}

	public virtual void destroyStar4()
	{
		if (!RuntimeServices.EqualityOperator(star4, null))
		{
			object obj = star4;
			if (!(obj is UnityEngine.Object))
			{
				obj = RuntimeServices.Coerce(obj, typeof(UnityEngine.Object));
			}

			UnityEngine.Object.Destroy((UnityEngine.Object)obj);
		}
	}

	public virtual void destroyStar5()
	{
		if (!RuntimeServices.EqualityOperator(star5, null))
		{
			object obj = star5;
			if (!(obj is UnityEngine.Object))
			{
				obj = RuntimeServices.Coerce(obj, typeof(UnityEngine.Object));
			}

			UnityEngine.Object.Destroy((UnityEngine.Object)obj);
		}
	}

	public virtual void drawStar1()
	{
		if (RuntimeServices.EqualityOperator(star1, null))
		{
			star1 = (GameObject)UnityEngine.Object.Instantiate(star1Prefab, new Vector3(-0.42f, 4.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void drawStar2()
	{
		if (RuntimeServices.EqualityOperator(star2, null))
		{
			star2 = (GameObject)UnityEngine.Object.Instantiate(star2Prefab, new Vector3(-1.27f, 4.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void drawStar3()
	{
		if (RuntimeServices.EqualityOperator(star3, null))
		{
			star3 = (GameObject)UnityEngine.Object.Instantiate(star3Prefab, new Vector3(-2.15f, 4.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void drawStar4()
	{
		if (RuntimeServices.EqualityOperator(star4, null))
		{
			star4 = (GameObject)UnityEngine.Object.Instantiate(star4Prefab, new Vector3(-2.97f, 4.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void drawStar5()
	{
		if (RuntimeServices.EqualityOperator(star5, null))
		{
			star5 = (GameObject)UnityEngine.Object.Instantiate(star5Prefab, new Vector3(-3.77f, 4.95f, (float)0), Quaternion.identity);
		}
	}

	public virtual void Main()
	{
	}
}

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
					float num = Time.time - startTime;
					float num2 = (touch.position - startPos).magnitude;
					if (Mathf.Abs(touch.position.x - startPos.x) < comfortZoneVerticalSwipe && num < maxSwipeTime && num2 > minSwipeDistance && Mathf.Sign(touch.position.y - startPos.y) > 0 && !moving && ((Component)this).transform.position.z < 3 && allowGoUp)
					{
						moving = true;
						rockyFlying.upFlag = true;
						rockyFlying.downFlag = false;
					}

					if (Mathf.Abs(touch.position.x - startPos.x) < comfortZoneVerticalSwipe && num < maxSwipeTime && num2 > minSwipeDistance && Mathf.Sign(touch.position.y - startPos.y) < 0 && !moving && ((Component)this).transform.position.z > -3 && allowGoDown)
					{
						moving = true;
						rockyFlying.downFlag = true;
						rockyFlying.upFlag = false;
					}

					if (Mathf.Abs(touch.position.y - startPos.y) < comfortZoneHorizontalSwipe && num < maxSwipeTime && num2 > minSwipeDistance && Mathf.Sign(touch.position.x - startPos.x) < 0 && !moving && ((Component)this).transform.position.x > -2 && allowGoLeft)
					{
						moving = true;
						rockyFlying.upFlag = true;
						rockyFlying.downFlag = false;
					}

					if (Mathf.Abs(touch.position.y - startPos.y) < comfortZoneHorizontalSwipe && num < maxSwipeTime && num2 > minSwipeDistance && Mathf.Sign(touch.position.x - startPos.x) > 0 && !moving && ((Component)this).transform.position.x < 2 && allowGoRight)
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
