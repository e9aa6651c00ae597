/*
 * Draws one of two immediate-mode bars on each GUI pass, chosen by the object's tag: health at
 * pos, or the Stars.sunR bar right-aligned 5 pixels from the screen edge. Update turns the shared
 * counters into 0 to 1 fractions, and Clamp01 keeps each within the bar.
 */
using UnityEngine;

[System.Serializable]
public class ProgressBar : MonoBehaviour
{
	public float progress=100;
	public float progress2=100;
	public UnityEngine.Vector2 pos = new UnityEngine.Vector2(20, 40);
	public UnityEngine.Vector2 size = new UnityEngine.Vector2(60,20);
	public UnityEngine.Texture2D progressBarEmpty;
	public UnityEngine.Texture2D progressBarFull;
	public Score score;
	public Stars star;
	public Power pow;
	public virtual void OnGUI()
	{
		if (this.gameObject.tag=="remainder2")
		{
		// The bar is a fifth of the screen wide and a twentieth high; on a 1280 wide screen,
		// health 70 gives a filled width of 256 × 0.7 = 179.2 pixels.
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(pos.x, pos.y, (int)(UnityEngine.Screen.width/5), (int)(UnityEngine.Screen.height/20)), progressBarEmpty);
		// draw the filled-in part:
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(pos.x, pos.y, (int)(UnityEngine.Screen.width/5)*UnityEngine.Mathf.Clamp01(progress), (int)(UnityEngine.Screen.height/20)), progressBarFull);
	    }
		if (this.gameObject.tag=="left")
		{
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width-(int)(UnityEngine.Screen.width/5)-5, pos.y, (int)(UnityEngine.Screen.width/5), (int)(UnityEngine.Screen.height/20)), progressBarEmpty);
				// draw the filled-in part:
				UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width-(int)(UnityEngine.Screen.width/5)-5, pos.y, (int)(UnityEngine.Screen.width/5)*UnityEngine.Mathf.Clamp01(progress2), (int)(UnityEngine.Screen.height/20)), progressBarFull);
		}
	}
	
	public virtual void Update()
	{
		progress=Score.health*0.01f;
		// The scale sets how many balloons fill the bar: at level 1, 50 × 0.02 = 1.
		if (Power.level==1) progress2=Stars.sunR*(0.02f);	
		else if (Power.level==2) progress2=Stars.sunR*(0.01f);
		else if (Power.level==3) progress2=Stars.sunR*(0.001f);
		
	}
}
