/*
 * At startup, makes the root's net cloth collide with the ball's sphere collider, replacing any
 * earlier sphere colliders.
 */
using UnityEngine;

public class GoalActivator : MonoBehaviour
{
    void Start()
    {
        Cloth cloth = transform.root.Find("net").GetComponent<Cloth>();
        SphereCollider ball = GameObject.FindWithTag("Ball").GetComponent<SphereCollider>();
        cloth.sphereColliders = new ClothSphereColliderPair[]{new ClothSphereColliderPair(ball)};
    }
}
