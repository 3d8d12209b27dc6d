using System.Collections;
using UnityEngine;

[System.Serializable]
public class DestroyBasketBall5 : MonoBehaviour {
	public GameObject[] ball1;
	public NewBall deactivate;

	public static int die;

	// Update is called once per frame
	public void Update() {
		if (Input.GetButtonUp("Player3")) {
			Destroy(ball1[die++]);
			StartCoroutine(StartNewStage());
		}
	}

	public IEnumerator StartNewStage() {
		if (Input.GetButtonUp("Player3") && die == 6) {
			yield return new WaitForSeconds(3);
			Application.LoadLevel(7);
		}
	}
}
