/*
 * Steers the flying character: pressing on this object sets rockyFlying.downFlag, releasing sets
 * upFlag, and rockyFlying's Update moves it by whichever flag is set.
 */
using UnityEngine;

[System.Serializable]
public class backgrounds : MonoBehaviour
{
	public rockyFlying rockyFly;
		
	// Use this for initialization
	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
	}
	public void OnMouseDown(){
		rockyFlying.downFlag = true;
		rockyFlying.upFlag = false;
	}
	public void OnMouseUp(){
		rockyFlying.upFlag = true;
		rockyFlying.downFlag = false;
	}
}
