using UnityEngine;

/// <summary>
/// A route whose waypoints are its children, in order. Followers read the waypoints' world
/// positions, so the path object should not move with its follower.
/// </summary>
public class Path : MonoBehaviour
{
    public bool isLooping;
    public float speed = 3f;

    public int Length
    {
        get
        {
            return transform.childCount;
        }
    }

    public Transform GetWayPoint(int index)
    {
        return transform.GetChild(index);
    }
}
