using UnityEngine;

public class FPSHUD : MonoBehaviour {
	
	public float updateInterval = 0.5F;

private float accum   = 0; // FPS accumulated over the interval
private int   frames  = 0; // Frames drawn over the interval
private float timeleft; // Left time for current interval
 
void  Awake (){
	// Skips the OnGUI layout pass, since output goes through GUIText only.
	useGUILayout = false;
}
 
void  Start (){
	// Disables itself when no GUIText is attached, so Update never runs without one.
	if( !guiText )
	{
		Debug.Log("UtilityFramesPerSecond needs a GUIText component!");
		enabled = false;
		return;
	}
	timeleft = updateInterval;
	
	guiText.material.color = Color.red;
}
 
void  Update () {
	timeleft -= Time.deltaTime;
	// Adds the instantaneous frame rate scaled by timeScale. For example, 30 frames of 1/60 s sum
	// to 1800 and average to 60.
	accum += Time.timeScale/Time.deltaTime;
	++frames;
 
	// Interval ended - update GUI text and start new interval
	if( timeleft <= 0.0 )
	{
		// display two fractional digits (f2 format)
		float fps = accum/frames;
		string format = System.String.Format("{0:F2} FPS",fps);
		guiText.text = format;
		timeleft = updateInterval;
		accum = 0.0f;
		frames = 0;
	}
}
}
