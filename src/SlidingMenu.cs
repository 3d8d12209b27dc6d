/*
 * Draws a skinned menu group anchored at a tenth of the screen width and 40 percent of its height.
 * Start saves the score as lastScore, zeroes it and loads scene 1.
 */
using UnityEngine;

[System.Serializable]
public class SlidingMenu : MonoBehaviour {

	public Rect windowRect = new Rect(100, 200, 400, 300);
	public int width = 200;
	public GUISkin customSkin;
	
	public void OnGUI () {
		GUI.skin = customSkin;
		GUI.BeginGroup (new Rect (Screen.width / 10, Screen.height / 2.5f, width, 200));
		GUI.Box (new Rect (0, 0, width, 600), "Main Menu");
		GUI.Label (new Rect(200, 50, 400, 200), "Use buttons 1, 2, and 3 to make each character shoot.");
		GUI.Label (new Rect(200, 90, 400, 200), "The ball catches on fire for extra points!!");
		if (GUI.Button (new Rect (50, 50, 100, 50), "Start")) {
			Score.lastScore = Score.score;
			Score.score = 0;
			Application.LoadLevel (1);
		}
		// The group clips at width 200, so widening it to 600 reveals the instruction labels
		// placed at x 200.
		if (GUI.Button (new Rect (50, 120, 100, 50), "How To Play"))
			width = 600;	
		GUI.EndGroup ();
	}
}
