using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class DestroyBasketBall3 : MonoBehaviour
{

	public GameObject[] ball1;

	public NewBall deactivate;

	public DestroyBasketBall3()
	{
	}

	public static int die;

	public void Update()
	{
		if (Input.GetButtonUp("Player3"))
		{
			GameObject[] balls = ball1;
			GameObject[] gameObjects = balls;
			die = checked(die + 1);
			UnityEngine.Object.Destroy(balls[RuntimeServices.NormalizeArrayIndex(gameObjects, die - 1)]);
			StartCoroutine(StartNewStage());
		}
	}

	public IEnumerator StartNewStage()
	{
		checked
		{
			if (Input.GetButtonUp("Player3") && die == 6)
			{
				yield return new WaitForSeconds((float)3.0);
				Application.LoadLevel(5);
			}
		}
	}

	public void Main()
	{
	}
}
