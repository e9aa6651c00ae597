/*
 * Shows the static Power.power value as text in this object's GUIText, refreshed every frame.
 */
using UnityEngine;

[System.Serializable]
public class powerTxt : MonoBehaviour
{
	public static int angel;
	public Power pow;
	
	// Use this for initialization
	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
	(GetComponent(typeof(GUIText)) as GUIText).text = (Power.power) + "";
	}
}
