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
		Speed = (int)2L;
	}

	public void Update()
	{
		if (changePosition.count == 3)
			transform.Translate((float)((0.03 * -1)), 0f, ((0.002f * -1) * Speed));
	}

	public void Main()
	{
	}
}
