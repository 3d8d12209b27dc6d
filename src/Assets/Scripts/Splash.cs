/*
 * Five seconds after starting, loads scene index 1 for as long as turnoffSplash stays true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Splash : MonoBehaviour {
	public bool turnoffSplash = true;
	
	public void Update () {
		StartCoroutine(WaitButton()); 
	}
	
	public IEnumerator WaitButton(){
		while(turnoffSplash){
			yield return new WaitForSeconds(5);
			Application.LoadLevel(1);
		}
	}
}
