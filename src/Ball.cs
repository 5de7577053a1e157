using UnityEngine;

/// <summary>
/// The match ball. The player it starts under (its parent in the scene) holds it from the start.
/// </summary>
public class Ball : MonoBehaviour
{
    private TrailRenderer trailRenderer;

    public Transform cachedTransform { get; set; }
    public Rigidbody cachedRigidbody { get; set; }
    public Collider cachedCollider { get; set; }

    void Awake()
    {
        cachedTransform = transform;
        cachedRigidbody = GetComponent<Rigidbody>();
        cachedCollider = GetComponent<Collider>();
        trailRenderer = GetComponent<TrailRenderer>();

        // Set before any Start, so the holder's Start finds its ball.
        if (cachedTransform.parent != null)
        {
            PlayerController holder = cachedTransform.parent.GetComponent<PlayerController>();
            if (holder != null)
                holder.ball = this;
        }
    }

    public void EnableTrailRenderer()
    {
        // Cleared first so the trail does not draw a line from where the ball was last loose.
        trailRenderer.Clear();
        trailRenderer.enabled = true;
    }

    public void DisableTrailRenderer()
    {
        trailRenderer.enabled = false;
    }
}
