/*
 * Counts balls through the hoop into Score.score and sets which Rigidbody NewBallExp1 spawns next.
 * That is the flameball while DestroyBallExp1.die equals 5, and the basketball once no bonus
 * window is running.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ThroughHoopExp : MonoBehaviour {
    public DestroyBallExp1 moneyBall;
	public Rigidbody basketBall;
	public Rigidbody flameBall;
	public int count = 0;
	public bool running = false;
	public int endBonusTime = 12;
	public AudioClip net;
	void Awake ()
	{
		NewBallExp1.tempBasketBall = basketBall;
	}
	// Update is called once per frame
	void Update () {
		if (DestroyBallExp1.die == 5)
			NewBallExp1.tempBasketBall = flameBall;
		else if (!running)
			NewBallExp1.tempBasketBall = basketBall;
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Flameball(Clone)") 
		{
			count = 0;
			Score.score += 2;
			other.gameObject.name = "Dead Ball";
			audio.PlayOneShot(net);
		}
		else if(other.gameObject.name == "Basketball(Clone)") {
			
			if(!running)
				StartTimer();
			count += 1;
			Score.score += 1;
			other.gameObject.name = "Dead Ball";
			audio.PlayOneShot(net);
			audio.volume = 0.2f;
		}
	}
	
	public void StartTimer() {
		running = true;
		// The int endBonusTime becomes a float delay, so at the default 12 a basket at second 3
		// ends the window at second 15.
		Invoke("EndTimer", endBonusTime);
	}
	public void EndTimer() {
		count = 0;
		running = false;
	}
	
}
