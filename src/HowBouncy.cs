/*
 * On start, sets this object's collider material bounciness to the bounce field.
 */
using UnityEngine;

[System.Serializable]
public class HowBouncy : MonoBehaviour {
	
	public float bounce;
	
	// Use this for initialization
	public void Start () {
		var material = collider.material;
		material.bouncyness = bounce;
		collider.material = material;
	}	
}
