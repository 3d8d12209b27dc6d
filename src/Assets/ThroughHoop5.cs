/*
 * Scores balls dropping through the hoop into Score.score and steers NewBall5's spawn. It picks
 * the flameball while DestroyBasketBall5.die equals 5, and otherwise the basketball unless a bonus
 * window is open.
 */
using UnityEngine;

[System.Serializable]
public class ThroughHoop5 : MonoBehaviour {

	public Rigidbody basketBall;
	public Rigidbody flameBall;
	public int count = 0;
	public bool running = false;
	public int endBonusTime = 12;
	public AudioClip net;
	void Awake ()
	{
		NewBall5.tempBasketBall = basketBall;
	}
	// Update is called once per frame
	void Update () {
		if (DestroyBasketBall5.die == 5)
			NewBall5.tempBasketBall = flameBall;
		else if (!running)
			NewBall5.tempBasketBall = basketBall;
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Flameball(Clone)") 
		{
			// A flameball clears count but leaves any scheduled EndTimer and the running flag in
			// place.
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
			// The lowered volume stays on this AudioSource for all later sounds it plays.
			audio.volume = 0.2f;
		}
	}
	
	public void StartTimer() {
		running = true;
		Invoke("EndTimer", endBonusTime);
	}
	public void EndTimer() {
		count = 0;
		running = false;
	}
	
}
