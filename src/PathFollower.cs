using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Walks its object along a Path's waypoints at the path's speed. Setting path starts it from the
/// first waypoint. A waypoint with a Waypoint component is told when it is reached. At the end a
/// looping path starts over, any other path pauses the follower for good.
/// </summary>
public class PathFollower : MonoBehaviour
{
    public float rotationSpeed = 200f;
    /// <summary>
    /// Units per second gained or lost each second while SetRunSpeed changes the speed.
    /// </summary>
    private float acceleration = 4f;

    /// <summary>
    /// Compared with squared distance, as in SimplePathFollower.
    /// </summary>
    private float radius = .1f;
    private int currentPathIndex;
    private bool pathEnded;
    private float speed;
    private Path _path;
    private Transform cachedTransform;

    public event Action pathStarted;
    public event Action pathPaused;
    public event Action pathResumed;

    public bool isPaused { get; private set; }

    public Path path
    {
        get
        {
            return _path;
        }
        set
        {
            _path = value;
            currentPathIndex = 0;
            pathEnded = false;

            if (_path != null)
            {
                speed = _path.speed;
                isPaused = false;
                OnPathStarted();
            }
        }
    }

    void Awake()
    {
        cachedTransform = transform;
        // Nothing to follow until a path is set.
        if (_path == null)
            isPaused = true;
    }

    public void Pause()
    {
        if (isPaused)
            return;

        isPaused = true;
        OnPathPaused();
    }

    /// <summary>
    /// Does nothing without a path or once a non-looping path has been walked to its end.
    /// </summary>
    public void Resume()
    {
        if (!isPaused || _path == null || pathEnded)
            return;

        isPaused = false;
        OnPathResumed();
    }

    /// <summary>
    /// Started by name, e.g. by a chasing rival. Changes the walking speed gradually to runSpeed.
    /// </summary>
    IEnumerator SetRunSpeed(float runSpeed)
    {
        while (speed != runSpeed)
        {
            speed = Mathf.MoveTowards(speed, runSpeed, acceleration * Time.deltaTime);
            yield return null;
        }
    }

    void Update()
    {
        if (isPaused || _path == null)
            return;

        Transform waypoint = _path.GetWayPoint(currentPathIndex);
        Vector3 targetPoint = waypoint.position;
        targetPoint.y = cachedTransform.position.y;

        if (Vector3.SqrMagnitude(targetPoint - cachedTransform.position) < radius)
        {
            Path reachedPath = _path;
            Waypoint reachedWaypoint = waypoint.GetComponent<Waypoint>();
            if (reachedWaypoint != null)
                reachedWaypoint.Reached();

            // A listener of the waypoint may have given this follower another path, or paused it.
            if (_path != reachedPath || isPaused)
                return;

            if (currentPathIndex < _path.Length - 1)
            {
                currentPathIndex++;
            }
            else if (_path.isLooping)
            {
                currentPathIndex = 0;
            }
            else
            {
                pathEnded = true;
                Pause();
                return;
            }

            targetPoint = _path.GetWayPoint(currentPathIndex).position;
            targetPoint.y = cachedTransform.position.y;
        }

        Vector3 direction = targetPoint - cachedTransform.position;
        cachedTransform.position = Vector3.MoveTowards(cachedTransform.position, targetPoint, speed * Time.deltaTime);

        if (direction != Vector3.zero)
        {
            cachedTransform.rotation = Quaternion.RotateTowards(cachedTransform.rotation,
                                                                Quaternion.LookRotation(direction),
                                                                rotationSpeed * Time.deltaTime);
        }
    }

    protected virtual void OnPathStarted()
    {
        if (pathStarted != null)
            pathStarted();
    }

    protected virtual void OnPathPaused()
    {
        if (pathPaused != null)
            pathPaused();
    }

    protected virtual void OnPathResumed()
    {
        if (pathResumed != null)
            pathResumed();
    }
}
