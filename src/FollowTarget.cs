/*
 * Keeps this object at a fixed offset from target, after other movement each frame.
 */
using UnityEngine;

public class FollowTarget : MonoBehaviour {
	public Transform target;
	public Vector3 offset = new Vector3(0f, 7.5f, 0f);

	private void LateUpdate() {
		transform.position = target.position + offset;
	}
}
