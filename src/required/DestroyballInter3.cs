using System.Collections;
using UnityEngine;

[System.Serializable]
public class DestroyballInter3 : MonoBehaviour {

	public float undoFunction = 1;
	public GameObject[] ball1;
	public NewBallCustomInter deactivate;

	public static int die;
	
	// Update is called once per frame
	public void Update () {
		if(Input.GetButtonUp("Player3")){
			Destroy(ball1[die++]);
			StartCoroutine(StartNewStage());
		}
	}
	
	public IEnumerator StartNewStage() {
		if(Input.GetButtonUp("Player3") && die == 6){
			yield return new WaitForSeconds (3);
			Application.LoadLevel(11);
			DestroyballInter3.die = 0;
		}
	}
}
