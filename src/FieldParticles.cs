using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FieldParticles : MonoBehaviour {
	public GameObject fieldParticlesPrefab;

	// Use this for initialization
	IEnumerator Start () {

		// With no prefab assigned the coroutine ends and no particles are spawned.
		if (fieldParticlesPrefab == null)
		{
			yield break;
		}

		ParticleSystem fieldParticles = Instantiate (fieldParticlesPrefab).GetComponent<ParticleSystem> ();

		//it's needed for making sure the player is initialized
		while (PlayerManager.instance == null)
		{
			yield return null;
		}

		fieldParticles.gameObject.SetActive (true);

		// The same particle system is handed to both the manager and the current player.
		PlayerManager.instance.terrainParticles = fieldParticles;
		PlayerManager.instance.currentPlayer.grassParticles = fieldParticles;
	}
}
