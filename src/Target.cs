/*
 * Spawns the target for the current level and later clears it away. Update starts createRing
 * whenever no target exists; after a one-second wait it picks a random distance, stores it in
 * View.fireLocation for the camera, and builds the prefab set chosen by the shared static
 * targetNumber. When View clears targetFlag, Update starts destoyRing. destoyRing sets the flag
 * back at once, so only one clean-up runs. After two seconds it destroys the hurdle-tagged objects
 * and every stored target.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Target : MonoBehaviour
{
	public View view;
	public Stars star;
	public AnimationControll animControll;
	public GameObject targetPrefab,target1Prefab,target2Prefab,target3Prefab,target4Prefab,target5Prefab;
	public GameObject target1aPrefab,target2aPrefab,target3aPrefab,target4aPrefab,target5aPrefab,target6aPrefab;
	public GameObject target3aCubePrefab,target4aCubePrefab,target5aCubePrefab,target6aCubePrefab;

	/// <summary>
	/// These are held as object, so each check casts to UnityEngine.Object to get Unity's null
	/// test, which also reports destroyed objects as null.
	/// </summary>
	public object target,target1,target2,target3,target4,target5,target6;

	public int rand1,rand2 = 1,rand3 = 3;
	/// <summary>
	/// A static level counter that View reads to pick the camera stop and the next scene; only
	/// values 1 to 12 produce a target here.
	/// </summary>
	public static int targetNumber = 1;	

	// Use this for initialization
	public void Start ()
	{
		
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
		// This runs every frame while no target exists, so several createRing coroutines can be
		// waiting at once.
		if((target as Object) == null){
			StartCoroutine(createRing());
		}
		if(View.targetFlag == false){
			StartCoroutine(destoyRing());
		}
		
	}
	public void FixedUpdate(){

	}
	public IEnumerator createRing(){		
		
		yield return new WaitForSeconds(1);
		// Checked again after the wait: the first waiting coroutine to finish creates the target,
		// and the later ones find it and do nothing.
		if((target as Object) == null){
			// The int overload gives a whole number from 20 to 49, which View uses as the x where
			// the camera stops.
			View.fireLocation = Random.Range(20,50);
			AnimationControll.ballAnim = false;AnimationControll.tabAnim=false;AnimationControll.boardAnim=false;
			// Each level number picks its prefabs and fixed heights; with fireLocation 30, a level
			// 8 target sits at x 30 and its two extra objects at x 28.
			if(targetNumber == 1){
				target = Instantiate(target1Prefab, new Vector3((View.fireLocation),-0.69f,0), Quaternion.identity);
			}
			else if(targetNumber == 2){
				target = Instantiate(targetPrefab, new Vector3((View.fireLocation),-0.69f,0), Quaternion.identity);
			}
			else if(targetNumber == 3){
				target = Instantiate(target2Prefab, new Vector3((View.fireLocation),-1.97f,0), Quaternion.identity);
			}
			else if(targetNumber == 4){
				target = Instantiate(target3Prefab, new Vector3((View.fireLocation),-1.9f,0), Quaternion.identity);
			}
			else if(targetNumber == 5){
				target = Instantiate(target4Prefab, new Vector3((View.fireLocation),-1.9f,0), Quaternion.identity);
			}
			else if(targetNumber == 6){
				target = Instantiate(target5Prefab, new Vector3((View.fireLocation),-1.77f,0), Quaternion.identity);
			}
			else if(targetNumber == 7){
				// From level 7 on, extra objects are placed 2 or 4 units short of the target and
				// kept in target1 and target2 so destoyRing can remove them.
				target = Instantiate(target1aPrefab, new Vector3((View.fireLocation),0.25f,0), Quaternion.identity);
				target1 = Instantiate(target3aCubePrefab, new Vector3((View.fireLocation-2),-3.3f,0), Quaternion.identity);
			}
			else if(targetNumber == 8){
				target = Instantiate(target2aPrefab, new Vector3((View.fireLocation),0.44f,0), Quaternion.identity);
				target1 = Instantiate(target3aCubePrefab, new Vector3((View.fireLocation-2),-3.3f,0), Quaternion.identity);
				target2 = Instantiate(target4aCubePrefab, new Vector3((View.fireLocation-2),4.66f,0), Quaternion.identity);
			}
			else if(targetNumber == 9){
				target = Instantiate(target2aPrefab, new Vector3((View.fireLocation),0.44f,0), Quaternion.identity);
				target1 = Instantiate(target3aCubePrefab, new Vector3((View.fireLocation-4),-2.78f,0), Quaternion.identity);
				target2 = Instantiate(target4aCubePrefab, new Vector3((View.fireLocation-2),4.92f,0), Quaternion.identity);
			}
			else if(targetNumber == 10){
				target = Instantiate(target1aPrefab, new Vector3((View.fireLocation),0.25f,0), Quaternion.identity);
				target1 = Instantiate(target3aCubePrefab, new Vector3((View.fireLocation-2),-3.14f,0), Quaternion.identity);
				target2 = Instantiate(target3aCubePrefab, new Vector3((View.fireLocation-4),-2,0), Quaternion.identity);
			}
			else if(targetNumber == 11){
				target = Instantiate(target1aPrefab, new Vector3((View.fireLocation),0.25f,0), Quaternion.identity);
				target1 = Instantiate(target4aCubePrefab, new Vector3((View.fireLocation-2),4.63f,0), Quaternion.identity);
				target2 = Instantiate(target4aCubePrefab, new Vector3((View.fireLocation-4),5.47f,0), Quaternion.identity);
			}
			else if(targetNumber == 12){
				target = Instantiate(target6aPrefab, new Vector3((View.fireLocation),2.1f,0), Quaternion.identity);
				target1 = Instantiate(target3aCubePrefab, new Vector3((View.fireLocation-2),-1.83f,0), Quaternion.identity);
				target2 = Instantiate(target4aCubePrefab, new Vector3((View.fireLocation-2),5.43f,0), Quaternion.identity);
			}
		}
	}
	
	public IEnumerator destoyRing(){	
		View.targetFlag = true;
		yield return new WaitForSeconds(2);
		foreach(GameObject hurdle in GameObject.FindGameObjectsWithTag("hurdle")) Destroy(hurdle);
		// Each stored object is destroyed only if it still exists, so one already gone is skipped.
		if((target as Object) != null){
			Destroy(target as Object);
		}
		if((target1 as Object) != null){
			Destroy(target1 as Object);
		}
		if((target2 as Object) != null){
			Destroy(target2 as Object);
		}
		if((target3 as Object) != null){
			Destroy(target3 as Object);
		}
		if((target4 as Object) != null){
			Destroy(target4 as Object);
		}
		if((target5 as Object) != null){
			Destroy(target5 as Object);
		}
		if((target6 as Object) != null){
			Destroy(target6 as Object);
		}
		
	}
}
