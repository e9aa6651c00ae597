/*
 * Acts as a clickable button whose object tag picks the action: load a scene, set the shared up or
 * down steering flags, reset static game state, or open a web page. The static level, also read by
 * the bar, score and flight scripts, chooses which scene retry and next load, and next advances it
 * from 1 to 2 to 3.
 */
using UnityEngine;

[System.Serializable]
public class Power : MonoBehaviour {
	public MoveWheel move;
	public Stars stars;
	public Force force;
	public View view;
	public AnimationControll anim;
	public Target target;
	public rockyFlying rockyFly;
	public LiveJet audio2;
	public Score scor;
	[System.NonSerialized]
	public static int level;
	[System.NonSerialized]
	public static int power = 40;
	[System.NonSerialized]
	public static int angel = 1;
	[System.NonSerialized]
	public static float angelS = 1.33f;
	public Power pow;
	public virtual void Start () {
	}
	
	/// <summary>
	/// Restores lives, score, health and the shared shot, view and animation flags to their start
	/// values; the play button calls it before loading scene 6.
	/// </summary>
	public virtual void reset () {
		Stars.lives=10;
		Stars.score=0;
		Score.health=100;
		LiveJet.fail=false;
		Force.fire=false;
		Force.destroyRockey=false;
		View.forward=false;
		View.targetFlag=true;
		View.backward=false;
		AnimationControll.tabAnim=false;
		AnimationControll.boardAnim=false;
	    AnimationControll.ballAnim=false;
		Target.targetNumber=1;
		View.levelLoad=true;
	}

	public virtual void Update () {
		
	}
	
	public virtual void OnMouseDown () {	
		if (this.gameObject.tag=="back") Application.LoadLevel (0);
		if (this.gameObject.tag=="play") {reset();Application.LoadLevel (6);}
		// The two steering flags are set as a pair, so only one direction is active after a press.
		if ((this.gameObject.tag=="rocky_up")) 	{rockyFlying.upFlag=true;rockyFlying.downFlag=false;}
		if ((this.gameObject.tag=="rocky_down")) 		{rockyFlying.downFlag=true;rockyFlying.upFlag=false;}
		if (this.gameObject.tag=="retry") {
			Stars.lives=10;
			Stars.score=0;
			Score.health=100;
			Score.distance=0;
			LiveJet.fail=false;
			Stars.sunR=0;
			rockyFlying.hitflag=false;
			Stars.balloonR=0;
			if (level==1)	Application.LoadLevel(1);
			else if (level==2)	Application.LoadLevel(4);
			else if (level==3)	Application.LoadLevel(5);
			View.levelLoad=false;
		}	
		if (this.gameObject.tag=="next") {			
				View.levelLoad=false;
				Stars.balloonR=0;
				Stars.lives=10;
			   Stars.score=0;
			   Score.health=100;
			   Score.distance=0;
			   LiveJet.fail=false;
			   Stars.sunR=0;
			   rockyFlying.hitflag=false;
				Stars.balloonR=0;
				if (level==1){
					Application.LoadLevel(4);
					level=2;
				}
				else if (level==2) {
					Application.LoadLevel(5);
					level=3;
				}
				else if (level==3)	Application.LoadLevel(5);
			}	
		if (this.gameObject.tag=="rate") Application.OpenURL("http://play.google.com/store/search?q=evmemex&hl=en");
		if (this.gameObject.tag=="stories") Application.OpenURL("http://play.google.com/store/search?q=evmemex&hl=en");
	}
}
