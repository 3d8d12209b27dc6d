/*
 * Draws three difficulty buttons, loading scene 2 for beginner, 8 for intermediate and 13 for
 * expert, plus an instructions label drawn with the mySkin style.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelect : MonoBehaviour {

	public GUIStyle mySkin;

	public void OnGUI () {
		if (GUI.Button(new Rect(140, 210, 100, 50), "BEGINNER"))
			Application.LoadLevel(2);
		if (GUI.Button(new Rect(250, 210, 100, 50), "INTERMEDIATE"))
			Application.LoadLevel(8);
		if (GUI.Button(new Rect(360, 210, 100, 50), "EXPERT"))
			Application.LoadLevel(13);
		GUI.Label (new Rect(200, 360, 375, 350), "Use the mouse to aim. \n Press left mouse button to shoot.\n The last ball on each rack is worth 2 point if you score." , mySkin);
	}
}
