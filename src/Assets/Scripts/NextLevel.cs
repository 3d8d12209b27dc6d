/*
 * Shows a round-over panel with the total score and two buttons. One loads the scene named by the
 * static nextLevel, which also labels that button. The other quits.
 */
using UnityEngine;

[System.Serializable]
public class NextLevel : MonoBehaviour {
	
	public static string nextLevel;
	public GUISkin customSkin;
	
	public void OnGUI () {
		GUI.skin = customSkin;

		// The 200×200 panel's corner sits at one tenth of the screen width and 40% of its height.
		GUI.BeginGroup(new Rect(Screen.width/10, Screen.height/2.5f, 200, 200));
		GUI.Box(new Rect(0, 0, 200, 200), "Round Over");
		GUI.Label(new Rect (40, 40, 200, 50), "Your total score is "+Score.score);
		
		if(GUI.Button(new Rect(50, 80, 100, 50), nextLevel)){
			Application.LoadLevel(nextLevel);
		}
		
		if(GUI.Button(new Rect(50, 140, 100, 50), "Quit")){
			Application.Quit();
			Application.OpenURL("http://www.unitytutorials.com");
		}
		GUI.EndGroup();
	}
	
	
}
