/*
 * A plain holder for one touch's screen position.
 */
using UnityEngine;

public class TouchInfo {
	public Vector2 screenPosition
	{
		get;
		set;
	}
}
