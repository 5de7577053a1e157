/*
 * An empty component that adds no behaviour beyond marking a GameObject.
 */
using UnityEngine;

public class Gradient : MonoBehaviour
{
}
