/*
 * Fades the screen to an overlay, loads scene 1, then fades back and removes itself. Each static
 * overload creates a "Fade" object carrying this component and a GUITexture, then starts DoFade on
 * it. DoFade raises the overlay's alpha from 0 to 1 over fadeLength seconds, loads the scene, and
 * lowers it back to 0 over the same length.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class LevelLoadFade1 : MonoBehaviour {

	/// <summary>
	/// A null texture falls back to a white fade; a supplied texture is kept afterwards because
	/// destroyTexture is false.
	/// </summary>
	static public void FadeAndLoadLevel (Texture2D fadeTexture, float fadeLength) {
		if (fadeTexture == null) {
			FadeAndLoadLevel(Color.white, fadeLength);
			return;
		}
		var go = new GameObject ("Fade");
		go.AddComponent (typeof(LevelLoadFade1));
		go.AddComponent (typeof(GUITexture));
		go.transform.position = new Vector3 (0.5f, 0.5f, 1000);
		go.guiTexture.texture = fadeTexture;
		LevelLoadFade1 fade = (LevelLoadFade1)go.GetComponent(typeof(LevelLoadFade1));
		fade.StartCoroutine(fade.DoFade(fadeLength, false));
	}
	
	static public void FadeAndLoadLevel (Color color, float fadeLength) {
		// A one-pixel texture of the given color serves as the overlay and is destroyed at the end
		// of DoFade.
		Texture2D fadeTexture = new Texture2D(1, 1); 
		fadeTexture.SetPixel(0, 0, color); 
		fadeTexture.Apply();
		var go = new GameObject ("Fade");
		go.AddComponent (typeof(LevelLoadFade1));
		go.AddComponent (typeof(GUITexture));
		go.transform.position = new Vector3 (0.5f, 0.5f, 1000);
		go.guiTexture.texture = fadeTexture;
		DontDestroyOnLoad (fadeTexture);
		LevelLoadFade1 fade = (LevelLoadFade1)go.GetComponent(typeof(LevelLoadFade1));
		fade.StartCoroutine(fade.DoFade(fadeLength, true));
	}
	
	public IEnumerator DoFade (float fadeLength, bool destroyTexture) {
		// Kept across the scene load so the fade-back half runs in the new scene.
		DontDestroyOnLoad (gameObject);
		float t = 0;
		float a = 0;
		while (t < fadeLength) {			
			t += Time.deltaTime;
			// With fadeLength 2 and t 0.5, alpha is 0.25.
			a = Mathf.InverseLerp(0, fadeLength, t);
			var c2 = guiTexture.color;
			c2.a = a;
			guiTexture.color = c2;
			yield return null;
		}		
		// Forces full opacity even when fadeLength is zero or less and the loop never runs.
		a = 1;
		var c3 = guiTexture.color;
		c3.a = a;
		guiTexture.color = c3;
		yield return null;
		// Always loads scene index 1, whatever the caller wants.
		Application.LoadLevel (1);
		t = 0;
		while (t < fadeLength) {			
			t += Time.deltaTime;
			// Reversed bounds make alpha fall from 1 to 0 as t grows.
			a = Mathf.InverseLerp(fadeLength, 0, t);
			var c4 = guiTexture.color;
			c4.a = a;
			guiTexture.color = c4;
			yield return null;
		}
		a = 0;
		var c5 = guiTexture.color;
		c5.a = a;
		guiTexture.color = c5;
		yield return null;
		Destroy (gameObject);
		if (destroyTexture)
			Destroy (guiTexture.texture);
	}
}
