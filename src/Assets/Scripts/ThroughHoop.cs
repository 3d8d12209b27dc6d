/*
 * Scores balls that pass through the hoop trigger and chooses which prefab NewBall spawns. A
 * normal ball adds 1 and starts a bonus window of endBonusTime seconds if none is running. A flame
 * ball adds 2. A scored ball is renamed so its name no longer matches either check.
 */
using UnityEngine;

[System.Serializable]
public class ThroughHoop : MonoBehaviour {
	
	public Rigidbody basketBall;
	public Rigidbody flameBall;
	public int count = 0;
	public bool running = false;
	
	public int endBonusTime = 6;
	
	public AudioClip net;
	
	
	public void Awake(){
		NewBall.tempBasketBall = basketBall;
	}
	
	public void Update(){
		// The flame ball is used only when DestroyBasketBall.die is exactly 5. Otherwise the
		// normal ball comes back once no bonus timer is running.
		if (DestroyBasketBall.die == 5)
			NewBall.tempBasketBall = flameBall;
		else if (!running)
			NewBall.tempBasketBall = basketBall;
	}

	public void OnTriggerEnter(Collider other){
		if(other.gameObject.name == "Flameball(Clone)")
		{
			count = 0;
			Score.score+=2;
			other.gameObject.name = "Dead Ball";
			this.audio.PlayOneShot(net);
		}
		else if (other.gameObject.name == "Basketball(Clone)"){
			if (!running)
				StartTimer();
			count++;
			Score.score+=1;
			other.gameObject.name = "Dead Ball";
			this.audio.PlayOneShot(net);
			this.audio.volume = 0.2f;
		}
	}
	
	public void StartTimer(){
		running = true;
		Invoke("EndTimer", endBonusTime);
	}
	
	public void EndTimer(){
		count = 0;
		running = false;
	}
}
