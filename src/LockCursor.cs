/*
 * An empty MonoBehaviour declaring no fields or methods of its own.
 */
using UnityEngine;

[System.Serializable]
public class LockCursor : MonoBehaviour {
}
