/*
 * Draws an EXIT button that loads scene index 0 when clicked.
 */
using UnityEngine;

[System.Serializable]
public class ExitButton : MonoBehaviour {

	public void OnGUI() {
		if (GUI.Button (new Rect (220, 410, 100, 50), "EXIT")) 
			Application.LoadLevel (0);
	}
}
