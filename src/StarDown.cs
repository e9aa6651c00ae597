/*
 * Keeps a row of seven power stars in step with the shared Power.power value and lets a click on a
 * star set that value. Each frame, Update reads Power.power and, for 10, 20 and so on up to 70,
 * paints the stars tagged star10 up to that value with activeS and the rest with inActiveS; any
 * other value leaves the sprites as they were. OnMouseDown writes the number in the clicked
 * object's own tag into Power.power, and the next Update of every StarDown shows it. Scenes puts
 * this component on each star10 to star70 template that StarPower copies, so each of the seven
 * copies repaints all seven stars every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class StarDown : MonoBehaviour
{
	public Power power;

	public GameObject moveLayer;

	/// <summary>
	/// The sprite for stars at or below the current power; Scenes sets starOn here and starOff in
	/// inActiveS.
	/// </summary>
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
		// Only exact steps match: a power of 35 or 0 calls nothing, and the last painting stays.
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

	/// <summary>
	/// Each enableN lights star10 through starN and dims the rest; each of the seven tags must be
	/// on an active object, since FindWithTag gives null otherwise.
	/// </summary>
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

	/// <summary>
	/// enable40, for example, lights four stars and dims star50, star60 and star70.
	/// </summary>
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

	/// <summary>
	/// The object's tag picks the value, and since the tags differ, at most one branch applies.
	/// Host's "click star30" reaches the copy named star30(Clone) through Host.Find and sets the
	/// power to 30, and the next frame calls enable30.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (gameObject.tag == "star10")
		{
			Power.power = 10;
		}

		if (gameObject.tag == "star20")
		{
			Power.power = 20;
		}

		if (gameObject.tag == "star30")
		{
			Power.power = 30;
		}

		if (gameObject.tag == "star40")
		{
			Power.power = 40;
		}

		if (gameObject.tag == "star50")
		{
			Power.power = 50;
		}

		if (gameObject.tag == "star60")
		{
			Power.power = 60;
		}

		if (gameObject.tag == "star70")
		{
			Power.power = 70;
		}
	}

	public virtual void Main()
	{
	}
}
