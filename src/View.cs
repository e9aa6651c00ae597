/*
 * Drives the camera in the shooting mode through static flags shared with Target. A click sets
 * forward, and each frame the camera then moves right by a growing step until it passes
 * fireLocation. A one-second delay then switches to backward, which snaps the camera back to x 0,
 * shifts two tagged objects in depth and calls loadNext to change scene at set levels. Once the
 * camera is back at zero with forward off, both flags clear and it waits for the next click.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class View : MonoBehaviour
{
	public static float fireLocation = 24.43f;
	/// <summary>
	/// These are static so Target and other scripts can read and set them; levelLoad lets each
	/// scene change fire only once.
	/// </summary>
	public static bool forward,backward,targetFlag=true,levelLoad=true;
	public float increment = 0.15f,decrement = 0.15f;
	public Target target;
	// Use this for initialization
	public void Start ()
	{
		
	}
	
	// Update is called once per frame
	public void Update ()
	{
		Vector3 cameraPosition;
		
		// Rearms levelLoad before levels 13 and 19 so loadNext can load a scene once more.
		if(Target.targetNumber == 12){
			levelLoad = true;
		}
		if(Target.targetNumber == 18){
			levelLoad = true;
		}
		if(forward == true){
			// Below level 30 the camera stops at fireLocation. Starting at 0 with a step of 0.15,
			// after 100 frames it has moved 15 + 0.001 × 4950 ≈ 19.95 units.
			if(Target.targetNumber < 30){
				if(GameObject.Find("Main Camera").transform.position.x <= fireLocation){
					cameraPosition = GameObject.Find("Main Camera").transform.position;
					cameraPosition.x = cameraPosition.x + increment;
					GameObject.Find("Main Camera").transform.position = cameraPosition;
					increment = increment+0.001f;
				}
				else if(GameObject.Find("Main Camera").transform.position.x >= fireLocation){
					// A delay coroutine starts every frame the camera sits past the stop; each one
					// sets the same flags.
					StartCoroutine(delay());
				}
			}
			else if(Target.targetNumber < 14){
				if(GameObject.Find("Main Camera").transform.position.x <= fireLocation+20){
					cameraPosition = GameObject.Find("Main Camera").transform.position;
					cameraPosition.x = cameraPosition.x + increment;
					GameObject.Find("Main Camera").transform.position = cameraPosition;
					increment = increment+0.001f;
				}
				else if(GameObject.Find("Main Camera").transform.position.x >= fireLocation){
					StartCoroutine(delay());
				}
			}
			else{
				if(GameObject.Find("Main Camera").transform.position.x <= fireLocation+35){
					cameraPosition = GameObject.Find("Main Camera").transform.position;
					cameraPosition.x = cameraPosition.x + increment;
					GameObject.Find("Main Camera").transform.position = cameraPosition;
					increment = increment+0.001f;
				}
				else if(GameObject.Find("Main Camera").transform.position.x >= fireLocation){
					StartCoroutine(delay());
				}
			}
			
		}
		else if(backward == true){
			 
			if(GameObject.Find("Main Camera").transform.position.x >0 ){
				cameraPosition = GameObject.Find("Main Camera").transform.position;
				cameraPosition.x = 0;
				GameObject.Find("Main Camera").transform.position = cameraPosition;
				Vector3 rockyPosition = GameObject.FindGameObjectWithTag("dummyRocky").transform.position;
				rockyPosition.z = 0;
				GameObject.FindGameObjectWithTag("dummyRocky").transform.position = rockyPosition;
				Vector3 smokePosition = GameObject.FindGameObjectWithTag("smoke").transform.position;
				smokePosition.z = -10;
				GameObject.FindGameObjectWithTag("smoke").transform.position = smokePosition;
				loadNext();
				backward = true;
				decrement = decrement+0.001f;
			}
			else if(GameObject.Find("Main Camera").transform.position.x <= 0 && forward == false){
				forward = false;
				backward = false;
			}
		}else{
			if(forward == false&&backward == false){
				if(GameObject.Find("Main Camera").transform.position.x <= 0 ){
					cameraPosition = GameObject.Find("Main Camera").transform.position;
					cameraPosition.x = 0;
					GameObject.Find("Main Camera").transform.position = cameraPosition;
				}
			}
		}
	}
	public void OnMouseDown(){
		forward = true;
	}
	public void loadNext(){
		// Level 7 or 13 loads scene 3, and level 19 loads scene 4 after moving the counter to 20;
		// clearing levelLoad keeps later backward frames from loading again.
		if(Target.targetNumber == 7 && levelLoad == true){
			levelLoad=false;
			Application.LoadLevel (3);
		}
		else if(Target.targetNumber == 13 && levelLoad == true){
			levelLoad=false;
			Application.LoadLevel (3);
		}
		else if(Target.targetNumber == 19 && levelLoad == true){
			levelLoad=false;
			Target.targetNumber = 20;
			Application.LoadLevel (4);
		}
	}
	
	public IEnumerator delay(){
			yield return new WaitForSeconds(1);
			forward = false;
			backward = true;
	
	}
}
