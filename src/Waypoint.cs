/*
 * Caches its transform and forwards "reached" to the sibling ActionTrigger.
 */
using UnityEngine;

public class Waypoint : MonoBehaviour
{
	
	ActionTrigger actionTrigger;

	public Transform cachedTransform { get; set; }

	void	Awake() {
		actionTrigger = GetComponent<ActionTrigger> ();
		cachedTransform = transform;
	}

	public	void	Reached() {
		actionTrigger.Trigger ();
	}
}
