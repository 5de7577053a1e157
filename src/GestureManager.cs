/*
 * Turns a single-finger touch into a static event carrying its screen position, so listeners need
 * no reference to this component.
 */
using System;
using UnityEngine;

public class GestureManager : MonoBehaviour
{
    public static event Action<Vector2> singleTap;

    void Update()
    {
        if (Input.touchCount == 1)
        {
            Touch touch = Input.GetTouch(0);
            // Only the first frame of a touch counts, so a held finger taps once.
            if (touch.phase == TouchPhase.Began)
            {
                OnSingleTap(touch.position);
            }
        }
    }

    protected virtual void OnSingleTap(Vector2 screenPosition)
    {
        if(singleTap != null)
        {
            singleTap(screenPosition);
        }
    }
}
