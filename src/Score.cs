/*
 * Sets the guiText by tag: the score line adds the stored scores of earlier levels at levels 2 and
 * 3, two tags get bar labels, and distance is shown divided by 10.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour {
	public Stars score;
	public Power pow;
	[System.NonSerialized]
	public static int health = 100;
	[System.NonSerialized]
	public static int distance;
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	if (this.gameObject.tag=="score") if(Power.level==1)	guiText.text = "S:" + Stars.score;
	else if(Power.level==2)	guiText.text = "S:" + (Stars.score+Stars.scoreL1);
	else if(Power.level==3)	guiText.text = "S:" + (Stars.score+Stars.scoreL1+Stars.scoreL2);
	if (this.gameObject.tag=="left")	guiText.text = "S:";
	if (this.gameObject.tag=="remainder2")	guiText.text = "H:";
	if (this.gameObject.tag=="distance") guiText.text = "D:" + distance/10+" M";
	}
}
