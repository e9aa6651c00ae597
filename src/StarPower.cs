/*
 * Places one copy of each of seven star templates in a row at y -3.95, from x 4.81 to 7.46, when
 * it starts, keeping each copy in star1 to star7. Each draw method copies only while its field
 * holds nothing, so a repeated call leaves one copy. OnMouseDown sets Power.power from this
 * object's own tag, in the same way as StarDown. Scenes puts this component on an object tagged
 * StarPower, a tag that matches none of those branches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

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

	public virtual void star1Draw()
	{
		// The field is typed object, so the null test goes through the Boo runtime's equality
		// operator.
		if (RuntimeServices.EqualityOperator(star1, null))
		{
			// Instantiate returns an Object, so the copy is cast to GameObject before it is
			// stored.
			star1 = (GameObject)UnityEngine.Object.Instantiate(star1Prefab, new Vector3(4.81f, -3.95f, 0), Quaternion.identity);
		}
	}

	public virtual void star2Draw()
	{
		if (RuntimeServices.EqualityOperator(star2, null))
		{
			// The stars sit 0.43 to 0.46 apart: 4.81, 5.24, 5.69 and so on.
			star2 = (GameObject)UnityEngine.Object.Instantiate(star2Prefab, new Vector3(5.24f, -3.95f, 0), Quaternion.identity);
		}
	}

	public virtual void star3Draw()
	{
		if (RuntimeServices.EqualityOperator(star3, null))
		{
			star3 = (GameObject)UnityEngine.Object.Instantiate(star3Prefab, new Vector3(5.69f, -3.95f, 0), Quaternion.identity);
		}
	}

	public virtual void star4Draw()
	{
		if (RuntimeServices.EqualityOperator(star4, null))
		{
			star4 = (GameObject)UnityEngine.Object.Instantiate(star4Prefab, new Vector3(6.12f, -3.95f, 0), Quaternion.identity);
		}
	}

	public virtual void star5Draw()
	{
		if (RuntimeServices.EqualityOperator(star5, null))
		{
			star5 = (GameObject)UnityEngine.Object.Instantiate(star5Prefab, new Vector3(6.58f, -3.95f, 0), Quaternion.identity);
		}
	}

	public virtual void star6Draw()
	{
		if (RuntimeServices.EqualityOperator(star6, null))
		{
			star6 = (GameObject)UnityEngine.Object.Instantiate(star6Prefab, new Vector3(7.02f, -3.95f, 0), Quaternion.identity);
		}
	}

	public virtual void star7Draw()
	{
		if (RuntimeServices.EqualityOperator(star7, null))
		{
			star7 = (GameObject)UnityEngine.Object.Instantiate(star7Prefab, new Vector3(7.46f, -3.95f, 0), Quaternion.identity);
		}
	}

	public virtual void Main()
	{
	}
}
