/*
 * Holds the game's shared counters as static fields and shows lives as up to five star icons along
 * the top, at y 4.95, from x -0.42 leftward to -3.77. Each frame, Update matches lives: 10 keeps
 * all five; 8, 6, 4 and 2 each remove one more star from the right end and redraw the ones left; 0
 * removes the last star and loads level 2, which Scenes builds as the retry and back buttons. Any
 * other value, odd, above 10 or below 0, matches no case and changes nothing. Draw methods copy a
 * template only while its field holds nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Stars : MonoBehaviour
{
	[NonSerialized]
	public static int score;

	/// <summary>
	/// Starts at 10; being static, it is not reset when a level loads.
	/// </summary>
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
		switch (lives)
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

			// Removing star1 still redraws star2 to star5, so any of those that is missing is
			// copied again.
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

			// Update runs every frame while lives is 0, so a wait coroutine starts on each of
			// those frames until level 2 loads.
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
			object starObject = star1;
			// The fields hold object, so a value that is not a UnityEngine.Object is converted by
			// the Boo runtime before Destroy, which removes it at the end of the frame.
			if (!(starObject is UnityEngine.Object))
			{
				starObject = RuntimeServices.Coerce(starObject, typeof(UnityEngine.Object));
			}

			UnityEngine.Object.Destroy((UnityEngine.Object)starObject);
		}
	}

	public virtual void destroyStar2()
	{
		if (!RuntimeServices.EqualityOperator(star2, null))
		{
			object starObject = star2;
			if (!(starObject is UnityEngine.Object))
			{
				starObject = RuntimeServices.Coerce(starObject, typeof(UnityEngine.Object));
			}

			UnityEngine.Object.Destroy((UnityEngine.Object)starObject);
		}
	}

	public virtual void destroyStar3()
	{
		if (!RuntimeServices.EqualityOperator(star3, null))
		{
			object starObject = star3;
			if (!(starObject is UnityEngine.Object))
			{
				starObject = RuntimeServices.Coerce(starObject, typeof(UnityEngine.Object));
			}

			UnityEngine.Object.Destroy((UnityEngine.Object)starObject);
		}
	}

	public virtual void destroyStar4()
	{
		if (!RuntimeServices.EqualityOperator(star4, null))
		{
			object starObject = star4;
			if (!(starObject is UnityEngine.Object))
			{
				starObject = RuntimeServices.Coerce(starObject, typeof(UnityEngine.Object));
			}

			UnityEngine.Object.Destroy((UnityEngine.Object)starObject);
		}
	}

	public virtual void destroyStar5()
	{
		if (!RuntimeServices.EqualityOperator(star5, null))
		{
			object starObject = star5;
			if (!(starObject is UnityEngine.Object))
			{
				starObject = RuntimeServices.Coerce(starObject, typeof(UnityEngine.Object));
			}

			UnityEngine.Object.Destroy((UnityEngine.Object)starObject);
		}
	}

	public virtual void drawStar1()
	{
		if (RuntimeServices.EqualityOperator(star1, null))
		{
			// star1 sits at the right end; each later star is 0.80 to 0.88 further left.
			star1 = (GameObject)UnityEngine.Object.Instantiate(star1Prefab, new Vector3(-0.42f, 4.95f, 0), Quaternion.identity);
		}
	}

	public virtual void drawStar2()
	{
		if (RuntimeServices.EqualityOperator(star2, null))
		{
			star2 = (GameObject)UnityEngine.Object.Instantiate(star2Prefab, new Vector3(-1.27f, 4.95f, 0), Quaternion.identity);
		}
	}

	public virtual void drawStar3()
	{
		if (RuntimeServices.EqualityOperator(star3, null))
		{
			star3 = (GameObject)UnityEngine.Object.Instantiate(star3Prefab, new Vector3(-2.15f, 4.95f, 0), Quaternion.identity);
		}
	}

	public virtual void drawStar4()
	{
		if (RuntimeServices.EqualityOperator(star4, null))
		{
			star4 = (GameObject)UnityEngine.Object.Instantiate(star4Prefab, new Vector3(-2.97f, 4.95f, 0), Quaternion.identity);
		}
	}

	public virtual void drawStar5()
	{
		if (RuntimeServices.EqualityOperator(star5, null))
		{
			star5 = (GameObject)UnityEngine.Object.Instantiate(star5Prefab, new Vector3(-3.77f, 4.95f, 0), Quaternion.identity);
		}
	}

	public virtual void Main()
	{
	}
}
