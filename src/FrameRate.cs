using UnityEngine;

[System.Serializable]
public class FrameRate : MonoBehaviour {

	public float updateInterval = 0.5f;

	float accum = 0f; 
	int frames = 0;
	float timeleft; 
	
	public void Start() {
		// Without a GUIText the component disables itself, so Update never runs.
		if( !guiText ){                                                 
			print( "FramesPerSecond needs a GUIText component!" );
			enabled = false;
			return;
		}
		timeleft = updateInterval;  
	}
	
	public void Update() {
		timeleft -= Time.deltaTime;
		// Sums per-frame rates scaled by timeScale, e.g. 30 frames at 60 each averages to 60.00.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 ){
			// display two fractional digits (f2 format)
			guiText.text = "" + (accum/frames).ToString("f2");
			// Reset all three so each interval's average starts fresh.
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
