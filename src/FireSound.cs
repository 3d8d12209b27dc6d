using UnityEngine;

[System.Serializable]
public class FireSound : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}
}
