/*
 * Draws a Start button that loads scene index 1. It also resets the static score and each level's
 * die counter to zero, so a new game starts from clean counts.
 */
using UnityEngine;

[System.Serializable]
public class NewMainMenu : MonoBehaviour {
	public fadeInFadeOut fadeOut;
	
	public void OnGUI () {
	
		if(GUI.Button(new Rect(250, 400, 100, 50), "Start"))
		{
			fadeOut.fadeOut();
			Application.LoadLevel(1);
			fadeOut.fadeOut();
			Score.score = 0;
			DestroyBasketBall.die = 0;
			DestroyBasketBall2.die = 0;
			DestroyBasketBall3.die = 0;
			DestroyBasketBall4.die = 0;
			DestroyBasketBall5.die = 0;
			DestroyBallinter1.die = 0;
			DestroyBallInter2.die = 0;
			DestroyballInter3.die = 0;
			DestroyBallinter4.die = 0;
			DestroyBallinter5.die = 0;
			DestroyBallExp1.die = 0;
			DestroyBallExp2.die = 0;
			DestroyBallExp3.die = 0;
			DestroyBallExp4.die = 0;
			DestroyBallExp5.die = 0;
			
		}
	}

}
