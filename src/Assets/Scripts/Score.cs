/*
 * Draws the static score and lastScore near the top-left corner with customSkin; other scripts
 * change both values.
 */
using UnityEngine;

[System.Serializable]
public class Score : MonoBehaviour {
	public static int score = 0;
	public static int lastScore = 0;
	public GUISkin customSkin;
	
	public void OnGUI()
	{
		GUI.skin = customSkin;
		GUI.Label(new Rect(30, 10, 100, 30), "Score: " + score); 
		GUI.Label(new Rect(10, 40, 100, 30), "Last Score: " + lastScore); 
	}

}
