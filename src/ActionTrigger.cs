using System;
using UnityEngine;

/// <summary>
/// Raises actionAccomplished every time Trigger is called, e.g. a player receiving the ball or a
/// waypoint being reached.
/// </summary>
public class ActionTrigger : MonoBehaviour
{
    public event Action actionAccomplished;

    public void Trigger()
    {
        OnActionAccomplished();
    }

    protected virtual void OnActionAccomplished()
    {
        if (actionAccomplished != null)
            actionAccomplished();
    }
}
