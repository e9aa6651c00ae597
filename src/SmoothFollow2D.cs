/*
 * Moves this object toward target on x and y separately with Mathf.SmoothDamp, keeping z
 * unchanged. The velocity field carries each axis's speed between frames, and smoothTime sets
 * roughly how long it takes to catch up.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow2D : MonoBehaviour
{

	public float smoothTime = 0.3f;
	public Transform target;

	private Transform thisTransform;
	private Vector2 velocity;

	// Use this for initialization
	public void Start ()
	{
		thisTransform = transform;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		float newPosX = Mathf.SmoothDamp (thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
		thisTransform.position = new Vector3 (newPosX, thisTransform.position.y, thisTransform.position.z);
		float newPosY = Mathf.SmoothDamp (thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
		thisTransform.position = new Vector3 (thisTransform.position.x, newPosY, thisTransform.position.z);
	
	}	
}
