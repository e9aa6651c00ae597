/*
 * Cycles the SpriteRenderer through sprites_flying while flag is true, taking the frame from time
 * since level load times framesPerSecond, wrapped by the sprite count; prev and next keep the last
 * two indices.
 */
using UnityEngine;

[System.Serializable]
public class RockyAnim : MonoBehaviour {
		public float framesPerSecond;
		public Sprite[] sprites_flying;
		public bool flag=true;
		public int index;
		public int prev=-1;
		public int next;
		public virtual void Start () {
			index = 0;
		}
		
		// Update is called once per frame
		public virtual void Update () {			
			if(flag){
			
				index = (int)(Time.timeSinceLevelLoad * framesPerSecond);
				index = index % sprites_flying.Length;
				
				prev=next;
				next=index;
				
				GetComponent<SpriteRenderer>().sprite = sprites_flying[index];
			}
	   }
}
