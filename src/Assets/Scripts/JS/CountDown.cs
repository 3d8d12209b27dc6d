/*
 * Counts down from count seconds since the level loaded and shows the time left. After the count
 * reaches zero it shows a message, waits three seconds and loads scene 1. It also sets NextLevel's
 * static next-level name from loadedLevel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CountDown : MonoBehaviour
{

	public int count;

	public int countDown;

	public GUIText timeOut;

	public NextLevel levelScript;

	public int loadedLevel;

	public GUISkin customSkin;

	public CountDown()
	{
		count = 30;
	}

	public void Start()
	{
	}

    public void Update()
	{
        // The cast truncates toward zero: with count 30, 12.7 s gives 17, and the value stays 0
        // from 29 s until 31 s.
        countDown = (int)(count - Time.timeSinceLevelLoad);
        StartCoroutine(OutOfTime());
		if (loadedLevel == 1)
			NextLevel.nextLevel = "Level 2";
		if (loadedLevel == 2)
			NextLevel.nextLevel = "Level 3";
		if (loadedLevel == 3)
			NextLevel.nextLevel = "Main Menu";
	}

    public void OnGUI()
    {
        GUI.skin = customSkin;
        GUI.Label(new Rect(10, 70, 100, 40), "Time Left: " + countDown.ToString());

        if (countDown == 0)
            GUI.Label(new Rect(350, 250, 100, 100), "You Ran Out of Time!!!");
    }

    public IEnumerator OutOfTime()
	{
		if (countDown == 0)
		{
			yield return new WaitForSeconds(3);
			Application.LoadLevel(1);
			Screen.showCursor = true;
		}
	}
}
