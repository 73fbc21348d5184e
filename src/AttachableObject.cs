using UnityEngine;

/// <summary>
/// Defines an object attached to a hand joint, with an optional offset.
/// </summary>
[System.Serializable]
public class AttachableObject {
	/// <summary>
	/// Stays null until set, for example in the Unity inspector.
	/// </summary>
	public GameObject obj = null;
	public int jointIndex;
	public Vector3 offset = Vector3.zero;
	public bool centerOnJoint = true;
}
