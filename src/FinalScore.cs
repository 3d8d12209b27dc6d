/*
 * Shows Score.score in a skinned label and copies it into Score.lastScore on every GUI pass.
 */
using UnityEngine;

[System.Serializable]
public class FinalScore : MonoBehaviour {

	public static Score finalScore;
	public static Score finalLastScore;
	public GUISkin customSkin;
	
	public void OnGUI () {
		GUI.skin = customSkin;
		GUI.Label (new Rect (350,0,600,630), Score.score.ToString());
		Score.lastScore = Score.score;
	}
}
