/*
 * Plays the rim clip once on the AudioSource whenever this object is hit.
 */
using System;
using UnityEngine;

[Serializable]
public class BackBoardAnim : MonoBehaviour
{

	public AudioClip rim;

	public void OnCollisionEnter()
	{
		audio.PlayOneShot(rim);
		audio.volume = 0.3f;
	}
}
