using UnityEngine;

/// <summary>
/// The penalty area. Its trigger collider tracks whether the ball is inside.
/// </summary>
public class AreaTrigger : MonoBehaviour
{
    public bool isBallInsideArea { get; private set; }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Ball")
            isBallInsideArea = true;
    }

    void OnTriggerExit(Collider col)
    {
        if (col.tag == "Ball")
            isBallInsideArea = false;
    }
}
