/*
 * Turns the object about its vertical axis from the Horizontal input and locks the cursor every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class RoateScript : MonoBehaviour {
	public NewBall rotatePosition;
	
	private CharacterController controller;
	private Vector3 moveDirection = Vector3.zero;
	private Vector3 forward = Vector3.zero;
	private Vector3 right = Vector3.zero;
	
	
	public void Start () {
Screen.lockCursor = true;
	}
	
	public void Update () {
		Screen.lockCursor = true;
		
		forward = transform.forward;
		right = new Vector3 (forward.z, 0, -forward.x);
		float moveHorizontal = Input.GetAxis ("Horizontal") * Time.deltaTime;
		// Full axis input turns 180 degrees per second. At deltaTime 0.02, that is 3.6 degrees per
		// frame.
		transform.Rotate(0, moveHorizontal*360/2, 0);
				
	}
	
	public void Main () {
		controller = (CharacterController)GetComponent (typeof(CharacterController)); 
    }

}
