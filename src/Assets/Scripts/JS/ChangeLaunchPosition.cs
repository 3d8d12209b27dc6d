/*
 * Every frame that the ThroughHoop count is exactly 3, this object is moved; Speed scales only the
 * z step.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeLaunchPosition : MonoBehaviour
{

	public Transform ChangeLaunch;

	public int Speed;

	public ThroughHoop changePosition;

	public ChangeLaunchPosition()
	{
		Speed = 2;
	}

	public void Update()
	{
		if (changePosition.count == 3)
			transform.Translate(-0.03f, 0f, -0.002f * Speed);
	}
}
