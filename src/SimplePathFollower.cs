/*
 * Moves its object along a Path's waypoints at the path's speed, turning at most rotationSpeed
 * degrees per second. It stays paused until Run is called, and at the last waypoint it either
 * loops or pauses and raises pathFinished.
 */
using System;
using UnityEngine;

public class SimplePathFollower : MonoBehaviour {

	private int currentPathIndex;
	private Vector3 targetPoint;
	private Vector3 velocity;
	private Transform cachedTransform;
	private float radius = .1f;
	public float rotationSpeed = 200f;

	public Path path;

	public bool isPaused
	{
		get;
		set;
	}

	public event Action pathFinished;

	void Awake()
	{
		cachedTransform = transform;
		// Detaching the path keeps it in place while this object moves.
		path.transform.parent = null;
		velocity = cachedTransform.forward;
		isPaused = true;
	}

	public void Run()
	{
		isPaused = false;
		currentPathIndex = 0;
	}

	// Update is called once per frame
	void Update () {
		if(isPaused)
		{
			return;
		}

		targetPoint = path.GetWayPoint(currentPathIndex).position;
		targetPoint.y = cachedTransform.position.y;

		// radius is compared with the squared distance, so a waypoint counts as reached within
		// about 0.32 units.
		if (Vector3.SqrMagnitude (targetPoint - cachedTransform.position) < radius) {

			if (currentPathIndex < path.Length - 1) {
				currentPathIndex++;
			}
			else
			{
				if(path.isLooping)
				{
					currentPathIndex = 0;
				}
				else
				{
					// The object still moves for the rest of this frame.
					isPaused = true;
					OnPathFinished();
				}
			}
		}

		velocity = (targetPoint - cachedTransform.position).normalized * path.speed * Time.deltaTime;

		if(velocity != Vector3.zero)
		{
			cachedTransform.position += velocity;
			Quaternion targetRotation = Quaternion.LookRotation(velocity);
			cachedTransform.rotation = Quaternion.RotateTowards(cachedTransform.rotation, 
			                                                    targetRotation, 
			                                                    rotationSpeed * Time.deltaTime);
		}
	}

	protected virtual void OnPathFinished() {
		if (pathFinished != null) {
			pathFinished();
		}
	}
}
