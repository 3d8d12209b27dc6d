/*
 * Draws a full-screen texture whose alpha moves by fadeSpeed per second, toward 0 after fadeIn or
 * toward 1 after fadeOut, clamped to 0..1. Start begins fully opaque and fading in.
 */
using System;
using UnityEngine;

[Serializable]
public class fadeInFadeOut : MonoBehaviour
{
	public Texture2D fadeOutTexture;
	/// <summary>
	/// At 0.3, going from opaque to clear takes about 3.3 seconds.
	/// </summary>
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1f;
	private int fadeDir = - 1;
	
	public void OnGUI()
	{
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		Color color = GUI.color;
		color.a = alpha;
		GUI.color = color;
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}
	
	public void fadeIn()
	{
		fadeDir = - 1;
	}
	
	public void fadeOut()
	{
		fadeDir = 1;
	}
	
	public void Start()
	{
		alpha = 1;
		fadeIn();
	}
}
