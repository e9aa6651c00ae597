/*
 * Runs the flying mode for the character this script sits on. Each frame it picks an animation
 * frame, moves right with a slowly growing step and keeps the camera 5 units ahead. It keeps two
 * obstacles and one balloon spawned ahead, removes them once they are 10 units behind, and moves
 * up or down by the static flags set from touch. Hurdle collisions cost two lives and restart
 * scene 4; balloons add score.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rockyFlying : MonoBehaviour
{
	public static bool upFlag = true,downFlag;
	public float inc = 0.1f;
	
	public float framesPerSecond = 5.5f; 
	public Sprite[] sprites_flying;
	public static bool hitflag;
	public int index = 0,rand=1;  
	
	public float framesPerSecond1 = 10.5f; 
	public Sprite[] sprites_hit;
	public int index1 = 0; 
	public static Vector3 rockyPosition;
	public Stars score;
	
	public GameObject targetPrefab, target1Prefab,target;
	public GameObject target1;

	public GameObject balllonP1,balllonP2,balllonP3,balllonP4;
	public GameObject balllon1,balllon2,balllon3,balllon4;
	// Use this for initialization
	public void Start ()
	{
		
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
		Vector3 pos;
		rockyPosition = gameObject.transform.position;

		if(hitflag == true){

			// The frame index comes from elapsed level time: at 2 seconds and 10.5 fps it is 21,
			// which wraps to 1 with 4 sprites; an empty array makes the modulo throw.
			index1 = (int)(Time.timeSinceLevelLoad * framesPerSecond1); 
			index1 %= sprites_hit.Length;      
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprites_hit[index1];   

		}else{
			index = (int)(Time.timeSinceLevelLoad * framesPerSecond);          
			index %= sprites_flying.Length;      
			(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprites_flying[index];  
		}
		
		pos = gameObject.transform.position;
		pos.x = pos.x + inc;
		gameObject.transform.position = pos;
		// The step grows by 0.0001 per frame, so after 1000 frames the character moves 0.2 units a
		// frame.
		inc = inc + 0.0001f;

		Vector3 cameraPosition = GameObject.Find ("Main Camera").transform.position;
		cameraPosition.x = gameObject.transform.position.x+5;
		GameObject.Find ("Main Camera").transform.position = cameraPosition;
		createBallon();
		if(target == null){
			target = Instantiate(targetPrefab, new Vector3((gameObject.transform.position.x + 30),-2.87f,0), Quaternion.identity) as GameObject;
		}
		if(target1 == null){
			target1 = Instantiate(target1Prefab, new Vector3((gameObject.transform.position.x + 42),5.24f,0), Quaternion.identity) as GameObject;
		}
		// Once an obstacle is 10 units behind it is destroyed; it then reads as null, and the
		// checks above respawn it 30 or 42 units ahead.
		if(gameObject.transform.position.x - target.transform.position.x > 10){
			Destroy(target);
		}
		if(gameObject.transform.position.x - target1.transform.position.x > 10){
			Destroy(target1);
		}
		if(balllon1 != null){
			if(gameObject.transform.position.x - balllon1.transform.position.x > 10){
				Destroy(balllon1);
			}
		}

		
		if(upFlag == true){
			// Vertical limits are checked on the object named rocky-Flying; it moves 0.1 per frame
			// and stops once past 5.84 going up or -2.71 going down.
			if(GameObject.Find("rocky-Flying").transform.position.y <= 5.84f){
				pos = gameObject.transform.position;
				pos.y = pos.y +0.1f;
				gameObject.transform.position = pos;
			}
		}	
		if(downFlag == true){
			if(GameObject.Find("rocky-Flying").transform.position.y >=-2.71f){
				
				pos = gameObject.transform.position;
				pos.y = pos.y -0.1f;
				gameObject.transform.position = pos;
				
		}
		}
	}
	public void createBallon(){
		
			if(balllon1 == null){
				// Int ranges exclude the upper bound, so rand is 1 to 4 and the height is -1 to 4,
				// placed 15 units ahead; only one balloon exists at a time.
				rand = Random.Range (1, 5);

				if(rand == 1){
					balllon1 = Instantiate(balllonP1, new Vector3((gameObject.transform.position.x + 15),Random.Range (-1, 5),0), Quaternion.identity) as GameObject;
				}
				if(rand == 2){
					balllon1 = Instantiate(balllonP2, new Vector3((gameObject.transform.position.x + 15),Random.Range (-1, 5),0), Quaternion.identity) as GameObject;
				}
				if(rand == 3){
					balllon1 = Instantiate(balllonP3, new Vector3((gameObject.transform.position.x + 15),Random.Range (-1, 5),0), Quaternion.identity) as GameObject;
				}
				if(rand == 4){
					balllon1 = Instantiate(balllonP4, new Vector3((gameObject.transform.position.x + 15),Random.Range (-1, 5),0), Quaternion.identity) as GameObject;
				}
			}
			
	}
	public void OnCollisionEnter(Collision  collision) {
		if(collision.gameObject.tag == "hurdle"){
			hitflag = true;
			Stars.lives -= 2;
			Stars.balloonR = 0;
			audio.Play();
			StartCoroutine(delay());
		}
		if(collision.gameObject.tag == "balloon"){
			Stars.score += 1000;
			 Stars.balloonR++;
		}
	}
	public IEnumerator delay(){
		yield return new WaitForSeconds(0.2f);
		// Destroy takes effect at the end of the frame, so the lines after it still run; scene 4
		// reloads only while lives stay above -1.
		Destroy(this.gameObject);
		hitflag = false;
		if(Stars.lives > -1)
			Application.LoadLevel (4);
	}
}
