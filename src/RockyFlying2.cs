/*
 * Drives the player each frame: moves it right at a speed that grows every frame, applies the
 * shared steering flags, keeps the Main Camera 4 units ahead, and keeps one life pickup, one
 * balloon, three hurdles and a monster spawned ahead, destroying each once far enough behind.
 * Collisions change the static health, score and balloon count shared with Score, Stars and
 * ProgressBar, and next loads scene 3 when the count reaches the level's target.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RockyFlying2 : MonoBehaviour {
	public float inc=10;
	public int rand = 1;
	public Stars score;
	public Score scor;
	public Power pow;
	public LiveJet audio2;
	public Audio audioS;
	
	public GameObject targetPrefab;
	public GameObject target1Prefab;
	public GameObject target2Prefab;
	public GameObject target3Prefab;
	
	public GameObject target;
	public GameObject target1;	
	public GameObject target2;
	public GameObject target3;
	
	public GameObject balllonP1;
	public GameObject balllonP2;
	public GameObject balllonP3;
	public GameObject balllonP4;
	public GameObject balllonP5;
	public GameObject balllonP6;
	
	
	public GameObject balllon1;
	
	public rockyFlying rock;
	public Target targetS;
	
	public GameObject snowP1;
	public GameObject snowP2;
	public GameObject snowP3;
	public GameObject snowP4;
	public GameObject snowP5;
	
	public GameObject snow1;
	public GameObject snow2;
	public GameObject snow3;
	public GameObject snow4;
	public GameObject snow5;
	
	public GameObject monster;
	public GameObject monsterP;
	
	public GameObject life1;
	public GameObject lifeP1;
	public GameObject lifeP2;
	public GameObject lifeP3;
	public GameObject lifeP4;
	public GameObject lifeP5;
	[System.NonSerialized]
	public static int sunPos = 20;
	[System.NonSerialized]
	public static int lifePos = 65;
	[System.NonSerialized]
	public static int hurdlePos1 = 15;
	[System.NonSerialized]
	public static int hurdlePos2 = 20;
	[System.NonSerialized]
	public static int hurdlePos3 = 25;
	public UnityEngine.Vector3 tmpPos;
	public virtual void Start () {
		
	}
	public virtual void life () {
		if (life1==null)  {
			// The integer overload excludes its upper bound, so this picks 1 to 5, one per life
			// prefab.
			int lifeNumber = UnityEngine.Random.Range (1,6);
         if (lifeNumber == 1) life1 = (GameObject)Instantiate (lifeP1, new Vector3 (gameObject.transform.position.x + lifePos, Random.Range (5, 1), 0), Quaternion.identity) ;     
		 else if (lifeNumber == 2)life1 = (GameObject)Instantiate (lifeP2, new Vector3 (gameObject.transform.position.x + lifePos, Random.Range (5, 1), 0), Quaternion.identity);
	     else if (lifeNumber == 3)life1 = (GameObject)Instantiate (lifeP3, new Vector3 (gameObject.transform.position.x + lifePos, Random.Range (5, 1), 0), Quaternion.identity);
		 else if (lifeNumber == 4)life1 = (GameObject)Instantiate (lifeP4, new Vector3 (gameObject.transform.position.x + lifePos, Random.Range (5, 1), 0), Quaternion.identity);
		 else if (lifeNumber == 5) life1 = (GameObject)Instantiate (lifeP5, new Vector3 (gameObject.transform.position.x + lifePos, Random.Range (5, 1), 0), Quaternion.identity);
      }
	} 
	/// <summary>
	/// Shrinks hurdle spacing in score bands: at score 45000 the offsets become 13, 17 and 22.
	/// Scores at or below 1000 and exact edges such as 20000 match no branch, so the last values
	/// stay; this method never restores 15, 20 and 25.
	/// </summary>
	public virtual void speed () {
		if ((Stars.score>1000)&&(Stars.score<20000)){
				hurdlePos1 =14;
				hurdlePos2 = 19;
				hurdlePos3 = 24;
		}
		
		else if ((Stars.score>20000)&&(Stars.score<40000)){
				hurdlePos1 =13;
				hurdlePos2 = 18;
				hurdlePos3 = 23;
		}
		else if ((Stars.score>40000)&&(Stars.score<60000)){
				hurdlePos1 =13;
				hurdlePos2 = 17;
				hurdlePos3 = 22;
		}
		else if ((Stars.score>60000)&&(Stars.score<80000)){
				hurdlePos1 =12;
				hurdlePos2 = 16;
				hurdlePos3 = 20;
		}
		else if ((Stars.score>80000)){
				hurdlePos1 =12;
				hurdlePos2 = 15;
				hurdlePos3 = 18;
		}
	
	}
	public virtual void scoreFun () {
		PlayerPrefs.SetInt ("Score",Stars.score);
	}
	public virtual void Update () {
		if (UnityEngine.Input.GetKeyDown (KeyCode.Escape))
		Application.Quit ();
		next();
	
		scoreFun();
	
		print ("level "+Power.level);
		life();
		
		speed();
			// Distance is the integer x position; Score shows it divided by 10.
			Score.distance=(int)gameObject.transform.position.x;	
			
			// A new fail coroutine starts on each frame that health stays at or below zero, until
			// one of them resets health to 100 after two seconds.
			if (Score.health<=0) StartCoroutine (fail ());
			if (this.gameObject.transform.position.y>5.84f)
		{
			Vector3 v = this.gameObject.transform.position;
					v.y = 5.84f;
					this.gameObject.transform.position = v;			
		}
		// Other scripts read this shared position, taken before this frame's forward step.
		rockyFlying.rockyPosition=this.gameObject.transform.position;
		float fswim = this.gameObject.transform.position.x + inc * Time.deltaTime;		
		Vector3 swim = this.gameObject.transform.position;
		swim.x = fswim;
		this.gameObject.transform.position = swim;			
		// Speed grows per frame, not per second, so at 60 frames per second inc rises by 0.06 each
		// second.
		inc+=0.001f;
		
		
		
		if (life1!=null) if (gameObject.transform.position.x-life1.transform.position.x>50) Destroy (life1);
		
		// The camera follows only along x and is looked up by name each frame.
		float fCam = gameObject.transform.position.x + 4;		
		Vector3 camPos = GameObject.Find("Main Camera").transform.position;
		camPos.x = fCam;
		GameObject.Find("Main Camera").transform.position = camPos;				
		createBallon ();
		
		// A hurdle slot refills on the frame after its object is destroyed, since Unity's null
		// check treats destroyed objects as null; integer heights are 1 to 6 here and 1 to 5
		// below.
		if (target==null) target=(GameObject)Instantiate (targetPrefab, new Vector3 ((gameObject.transform.position.x+hurdlePos1), Random.RandomRange(1, 7), 0), Quaternion.identity);
		if (target1==null) target1=(GameObject)Instantiate (target1Prefab, new Vector3 (gameObject.transform.position.x+hurdlePos2, Random.RandomRange(1, 6), 0), Quaternion.identity);
		if (target2==null) target2=(GameObject)Instantiate (target2Prefab, new Vector3 ( gameObject.transform.position.x+hurdlePos3, Random.RandomRange(1, 6), 0), Quaternion.identity);

		// Hurdles and life pickups go once 50 units behind, balloons at 10 and the monster at 30.
		if (gameObject.transform.position.x-target.transform.position.x>50) Destroy (target);
		if (gameObject.transform.position.x-target1.transform.position.x>50) Destroy (target1);		
		if (gameObject.transform.position.x-target2.transform.position.x>50) Destroy (target2);
		
		if (balllon1!=null) if (gameObject.transform.position.x-balllon1.transform.position.x>10) Destroy (balllon1);
		
		if (rockyFlying.upFlag)
		{
			// Height is checked on the object named rocky-Flying but applied to this object; the
			// climb runs at 13 units per second until that height reaches 5.84, then both flags
			// clear.
			if (GameObject.Find("rocky-Flying").transform.position.y<5.84f)
			{
			float fH = gameObject.transform.position.y + 13 * Time.deltaTime;		
			Vector3 H = gameObject.transform.position;
			H.y = fH;
			gameObject.transform.position = H;				
			}
			else 	{	rockyFlying.upFlag=false;
				rockyFlying.downFlag=false;}
		}
			
			if       (rockyFlying.downFlag) 
			{
				// The descent mirrors the climb and stops once that height falls below -2.71.
				if (GameObject.Find("rocky-Flying").transform.position.y>=-2.71f)
			    {
			    float fH = gameObject.transform.position.y - 13 * Time.deltaTime;		
			    Vector3 H = gameObject.transform.position;
			    H.y = fH;
			    gameObject.transform.position = H;	
				}
				else {	rockyFlying.upFlag=false;
				rockyFlying.downFlag=false;}
			}
			if (monster==null) 	monster=(GameObject)Instantiate (monsterP, new Vector3 ((gameObject.transform.position.x+18),-2, 0), Quaternion.identity);
			else if(monster!=null) if (gameObject.transform.position.x-monster.transform.position.x>30) Destroy (monster);
			
			
		}
	public virtual void createBallon () {
		// Rolled every frame but used only when the balloon slot is empty; the range gives 1 to 6,
		// one per balloon prefab.
		int balloonNumber = UnityEngine.Random.RandomRange (1,7);
		if (balllon1==null)  {
			
		 if (balloonNumber == 1) balllon1 = (GameObject)Instantiate (balllonP1, new Vector3 (gameObject.transform.position.x + sunPos, Random.Range (6, -3.5f), 0), Quaternion.identity) ;     
		 else if (balloonNumber == 2)balllon1 = (GameObject)Instantiate (balllonP2, new Vector3 (gameObject.transform.position.x + sunPos, Random.Range (6, -3.5f), 0), Quaternion.identity);
		 else if (balloonNumber == 3)balllon1 = (GameObject)Instantiate (balllonP3, new Vector3 (gameObject.transform.position.x + sunPos, Random.Range (6, -3.5f), 0), Quaternion.identity);
		 else if (balloonNumber == 4)balllon1 = (GameObject)Instantiate (balllonP4, new Vector3 (gameObject.transform.position.x + sunPos, Random.Range (6, -3.5f), 0), Quaternion.identity);
		 else if (balloonNumber == 5) balllon1 = (GameObject)Instantiate (balllonP5, new Vector3 (gameObject.transform.position.x + sunPos, Random.Range (6, -3.5f), 0), Quaternion.identity);
	     else if (balloonNumber == 6) balllon1 = (GameObject)Instantiate (balllonP6, new Vector3 (gameObject.transform.position.x + sunPos, Random.Range (6, -3.5f), 0), Quaternion.identity);
      }
	}
	/// <summary>
	/// The outcome depends on the other object's tag; score penalties apply only above 200, so a
	/// score of 150 is left unchanged.
	/// </summary>
	public virtual void OnCollisionEnter (Collision collision) {
		if (collision.gameObject.tag == "hurdle")
		{
			Destroy (collision.gameObject);
			rockyFlying.hitflag=true;
			Stars.lives=Stars.lives-2;
			Score.health=Score.health-20;
			if(Stars.score>200)Stars.score=Stars.score-200;
			// Hurdle damage is 20, so health 20 drops to 0 here, which loads scene 2 and resets
			// health and the balloon count.
			if(Score.health<=0 )
			{
				Application.LoadLevel (2);
				Score.health=100;
				Stars.sunR=0;
			}
		}
		if (collision.gameObject.tag == "red")
		{
			Score.health=Score.health-10;
			Audio.hurt=true;
			if(Stars.score>200)Stars.score=Stars.score-200;
			Destroy (collision.gameObject);
			if(Score.health<=0 )
			{
				LiveJet.fail=true;
				 Destroy (this.gameObject);
			}
		}
		if (collision.gameObject.tag=="monster")
		{
		    LiveJet.fail=true;
			StartCoroutine ("fail");
			Destroy(this.gameObject);	
		}
		if (collision.gameObject.tag=="life")
		{
			// The check comes before the add, so health 95 becomes 105.
			if (Score.health<100) Score.health=Score.health+10;
			Stars.score=Stars.score+200;;
			Audio.life=true;
			Destroy(collision.gameObject);
		}
		if (collision.gameObject.tag == "balloon")
		{
			rockyFlying.hitflag=true;
			Audio.sun=true;
			// Each balloon adds 1000 points and one to the count that next and the bar use.
			Stars.score=Stars.score+1000;
			Stars.fruites++;
			 Stars.sunR=Stars.sunR+1;
			rockyFlying.hitflag=false;
		}
	}
/// <summary>
/// Loads scene 3 when the balloon count equals the level target of 50, 100 or 5000; level 0 never
/// matches.
/// </summary>
public virtual void next (){
	if (Power.level==1){
		if(Stars.sunR==50) Application.LoadLevel (3);}
	else if (Power.level==2) {
		if (Stars.sunR==100) Application.LoadLevel (3);
	}
	else if (Power.level==3) {
		if (Stars.sunR==5000) Application.LoadLevel (3);
	}
	
}
/// <summary>
/// Flags failure at once, then after two seconds clears the hit flag and resets the balloon count
/// and health to 100.
/// </summary>
public virtual IEnumerator fail () {
	LiveJet.fail=true;
					yield return new WaitForSeconds (2);
					rockyFlying.hitflag=false;
					Stars.sunR=0;
					Score.health=100;
	}
}
