/*
 * Makes a shadow follow its parent's x and z at a fixed height.
 */
using UnityEngine;

public class FollowerShadow : MonoBehaviour {

	public Transform target { get; set; }

	private Transform cachedTransform;
	public float xOffset = 0f;
	public float zOffset = 0f;
	public float constantY = 0f;

	private void Awake () {
		cachedTransform = transform;

		// The parent becomes the target and the shadow is detached, so the parent's rotation and
		// height no longer move it.
		if (cachedTransform.parent != null) {
			target = cachedTransform.parent;
			cachedTransform.parent = null;
		}
	}

	private void LateUpdate () {
		if (target != null) {
			 cachedTransform.position = new Vector3 (target.position.x + xOffset, constantY, target.position.z + zOffset);
		}
	}

}
