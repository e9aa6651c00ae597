/*
 * Rotates an object tagged cannon about the z axis by angle1 each frame, but only while angle1 is
 * strictly between 0 and 90, and stores the z component of the resulting rotation in the static
 * powerValue.
 */
using UnityEngine;

[System.Serializable]
public class WeaponMove : MonoBehaviour
{
	public GameObject hunterFire;
	public Sprite sprite;

	public static float gun_location;
	public static int gunMouseDistance = 0 ;
	public static bool lock_fire = true;
	public static float powerValue;
	public float angle1 ;
		
	// Use this for initialization
	public void Start ()
	{
	}
	
	public void OnMouseUp(){
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
		if(gameObject.tag == "cannon"){
			if(angle1 >=90 || angle1 <= 0){
			
				}else{
				gameObject.transform.rotation = Quaternion.AngleAxis(angle1, Vector3.forward);
				powerValue = gameObject.transform.rotation.z;
			}
		}
	}
	
}
