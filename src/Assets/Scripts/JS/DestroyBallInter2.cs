using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class DestroyBallInter2 : MonoBehaviour
{

	public GameObject[] ball1;

	public NewBall2 deactivate;

	public static int die;

	private bool reloading;

	// Each round starts with a full rack.
	public void Start()
	{
		die = 0;
	}

	public void Update()
	{
		// The die < 6 bound keeps ball1 indexing in range, so ball1 needs six entries.
		if (Input.GetButtonUp("Player3") && !reloading && die < 6)
		{
			Destroy(ball1[die++]);
			StartCoroutine(StartNewStage());
			StartCoroutine(Reload());
		}
	}

	public IEnumerator StartNewStage()
	{
		// This runs in the press frame, so the button test still passes; after the sixth throw,
		// die is already 6 here.
		if (Input.GetButtonUp("Player3") && die == 6)
		{
			yield return new WaitForSeconds(3);
			Application.LoadLevel(10);
		}
	}

	// Player3 has no ball for a second after a throw, as in the shooter's MakeBall3.
	public IEnumerator Reload()
	{
		reloading = true;
		yield return new WaitForSeconds(1);
		reloading = false;
	}
}
