using System.Collections;
using UnityEngine;

[System.Serializable]
public class DestroyballInter3 : MonoBehaviour {

	public float undoFunction = 1;
	public GameObject[] ball1;
	public NewBallCustomInter deactivate;

	public static int die;
	
	private bool reloading;

	// Each round starts with a full rack.
	public void Start() {
		die = 0;
	}

	// Update is called once per frame
	public void Update () {
		// die is also the next rack slot to clear; die < 6 keeps it inside the six-ball array.
		if(Input.GetButtonUp("Player3") && !reloading && die < 6){
			Destroy(ball1[die++]);
			StartCoroutine(StartNewStage());
			StartCoroutine(Reload());
		}
	}
	
	public IEnumerator StartNewStage() {
		if(Input.GetButtonUp("Player3") && die == 6){
			yield return new WaitForSeconds (3);
			// LoadLevel takes effect at the end of the frame, so the reset below still runs.
			Application.LoadLevel(11);
			DestroyballInter3.die = 0;
		}
	}

	// Player3 has no ball for a second after a throw, as in the shooter's MakeBall3.
	public IEnumerator Reload() {
		reloading = true;
		yield return new WaitForSeconds(1);
		reloading = false;
	}
}
