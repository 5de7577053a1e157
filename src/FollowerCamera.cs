using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// This class handles the movements of the camera following the player
/// </summary>
public class FollowerCamera : MonoBehaviour {

	public static FollowerCamera instance { get; set; }
	public Transform cachedTransform { get; set; }
	public Transform target { get; private set; } //this is the player's transform
	public Camera cachedCamera { get; set; }

	public float screenWorldHalfHeight;
	public float screenWorldHalfWidth;

	private float speed = 20f; //Speed of the camera that transition camera positions

	//The camera can ONLY move between this two x positions
	public float leftLimit = -1f;
	public float rightLimit = 1f;

	//Offsets of the camera regard to the target position
	private float xOffset;
	private float zOffset;

	void Awake () {
		instance = this;
		//cache the needed components
		cachedTransform = GetComponent<Transform> ();
		cachedCamera = GetComponent<Camera> ();

		//get the world positions of the lower left and upper right corners of the camera view
		float cameraLowerLeftCornerY =  cachedCamera.ViewportToWorldPoint(new Vector3 (0f, 0f, cachedCamera.transform.position.y)).z;
		float cameraUpperRightCornerY =  cachedCamera.ViewportToWorldPoint (new Vector3 (1, 1, cachedCamera.transform.position.y)).z;
		float cameraLowerLeftCornerX =  cachedCamera.ViewportToWorldPoint(new Vector3 (0f, 0f, cachedCamera.transform.position.y)).x;
		float cameraUpperRightCornerX =  cachedCamera.ViewportToWorldPoint (new Vector3 (1, 1, cachedCamera.transform.position.y)).x;

		//get the half height of the camera
		screenWorldHalfHeight = (cameraUpperRightCornerY - cameraLowerLeftCornerY) * 0.5f;
		screenWorldHalfWidth = (cameraUpperRightCornerX - cameraLowerLeftCornerX) * 0.5f;

		//Initialize camera position
		if(target != null) {
			cachedTransform.position = GetTargetPosition();
		}
	}

	//Set the target for the camera to follow and initialize the camera position regard to the target position
	public void SetTarget(Transform target, CameraPosition pos) {
		// Freeze leaves both the current target and offsets unchanged.
		if(pos == CameraPosition.Freeze) {
			return;
		}

		this.target = target;

		// Left positions shift the camera +3 in x and right ones -3; bottom ones sit 6 ahead in z,
		// top ones 6 behind; unlisted values fall back to 4 ahead with no side shift.
		switch(pos) {
		case CameraPosition.Bottom:
			zOffset = 6.0f;
			xOffset = 0.0f;
			break;
		case CameraPosition.BottomLeft:
			zOffset = 6.0f;
			xOffset = 3.0f;
			break;
		case CameraPosition.BottomRight:
			zOffset = 6.0f;
			xOffset = -3.0f;
			break;
		case CameraPosition.Left:
			zOffset = 4.0f;
			xOffset = 3.0f;
			break;
		case CameraPosition.Right:
			zOffset = 4.0f;
			xOffset = -3.0f;
			break;
		case CameraPosition.Top:
			zOffset = -6.0f;
			xOffset = 0.0f;
			break;
		case CameraPosition.TopLeft:
			zOffset = -6.0f;
			xOffset = 3.0f;
			break;
		case CameraPosition.TopRight:
			zOffset = -6.0f;
			xOffset = -3.0f;
			break;
		default:
			zOffset = 4.0f;
			xOffset = 0.0f;
			break;
		}
	}

	/// <summary>
	/// This callback if for calculating the movement of the camera with delta time, deltaX and deltaZ
	/// </summary>
	public void LateUpdate() {
		//if target isn't null
		if(target != null && !GameManager.instance.isGameOver) {
			// Moves at most 20 units per second, so large jumps in target position are eased over
			// several frames.
			cachedTransform.position = Vector3.MoveTowards (cachedTransform.position, GetTargetPosition(), Time.deltaTime * speed);
		}
	}

	//get position for the camera to be at, clamp in a range to prevent camera moving outside the field
	Vector3 GetTargetPosition() {
		// Height is kept as is; x is clamped to the limits, e.g. target x 2 with xOffset 3 gives
		// 5, clamped to 1.
		return new Vector3(Mathf.Clamp(target.position.x + xOffset, leftLimit, rightLimit), cachedTransform.position.y, target.position.z + zOffset);
	}

	public void FocusGoal(){
		StartCoroutine (FocusGoalCoroutine ());
	}

	public IEnumerator FocusGoalCoroutine() {

		// Clearing the target stops LateUpdate from pulling the camera back to the player while
		// this coroutine drives it.
		GameObject.FindWithTag ("Stadium").transform.Find ("Grades").gameObject.SetActive (true);

		//move the camera to the goal
		target = null;
		yield return new WaitForSeconds (0.25f);
		Vector3 goalPosition = GameObject.FindWithTag ("Goal").GetComponent<Transform> ().position;
		Vector3 targetPosition = goalPosition;

		// The camera heads for 20 units in front of the goal and 19.5 units lower, and starts
		// tilting toward a point 5 in front of the goal once it has passed that point's z.
		goalPosition.z -= 5f;
		targetPosition.z -= 20f;
		targetPosition.y = cachedTransform.position.y - 19.5f;

		// This loop never ends on its own; it runs until the object is disabled or the coroutine
		// is stopped.
		while(true){
			cachedTransform.position = Vector3.MoveTowards (cachedTransform.position, targetPosition, Time.deltaTime * 8f);

			if(cachedTransform.position.z < goalPosition.z){
				Vector3 direction = (goalPosition - cachedTransform.position).normalized;
				// Zeroing x limits the turn to pitch and yaw toward the goal's line without
				// sideways drift.
				direction.x = 0;
				cachedTransform.forward = Vector3.MoveTowards (cachedTransform.forward, direction, Time.deltaTime * 3f);
			}
			yield return null;
		}
	}
}
