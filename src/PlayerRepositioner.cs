/*
 * On awake, moves the object to height 1, keeping its x and z, then removes this component.
 */
using UnityEngine;

public class PlayerRepositioner : MonoBehaviour
{
    void Awake()
    {
        Transform cachedTransform = transform;

        if (cachedTransform.position.y != 1)
        {
            cachedTransform.position = new Vector3(cachedTransform.position.x, 1, cachedTransform.position.z);
        }

        Destroy(this);
    }
}
