/*
 * Sweeps this object along its local z axis, turning back once world z passes -4 or -8.
 */
using System;
using UnityEngine;

[Serializable]
public class ballTarget : MonoBehaviour
{
	/// <summary>
	/// At 0.1 units per second, one 4-unit sweep takes about 40 seconds.
	/// </summary>
	public float speed = 0.1f;
	public bool goOtherDirection = false;
	
	public void Update()
	{
		if(goOtherDirection)
			transform.Translate(new Vector3(0, 0, -1) * Time.deltaTime * speed);
		else
			transform.Translate(new Vector3(0, 0, 1) * Time.deltaTime * speed);
		
		if(transform.position.z > -4)
			goOtherDirection = true;
		else if(transform.position.z < -8)
			goOtherDirection = false;
	}
}
