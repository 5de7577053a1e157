using UnityEngine;

/// <summary>
/// This class handles all the terrain properties
/// </summary>
public class Field : MonoBehaviour {

	/// <summary>
	/// The rival goal child is hidden on start so only the player's goal is active on this field.
	/// </summary>
	private void Start () {
		transform.Find ("RivalGoal").gameObject.SetActive (false);
	}
}
