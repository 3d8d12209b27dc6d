using UnityEngine;

[System.Serializable]
public class HowBouncy : MonoBehaviour {
	
	public float bounce;
	
	// Use this for initialization
	public void Start () {
		float bounce2 = bounce;
		var temp = collider.material;
		temp.bouncyness = bounce2;
		collider.material = temp;
	}	
}
