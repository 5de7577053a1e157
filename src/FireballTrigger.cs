/*
 * While canBurn is set, rivals and goalkeepers touching this trigger are burned: a rival's control
 * scripts and collider are removed, the burn animation, fire and sound play, textures go black,
 * burnPoints are added to the score and rivalBurned is raised. After 1.25 seconds an ash effect
 * shaped like the mesh is spawned and the body and shadow are hidden. Prefabs and texture are
 * loaded from Resources in Start.
 */
using System;
using System.Collections;
using UnityEngine;

public class FireballTrigger : MonoBehaviour {
	
	int burnPoints = 5000;
	GameObject firePlayerParticlePrefab;
	GameObject playerAshesPrefab;
	Texture burnedPlayerTexture; 

	public bool canBurn;

	public event EventHandler<RivalBurnedEventArgs> rivalBurned;

	// Use this for initialization
	void Start () {

		firePlayerParticlePrefab = Resources.Load<GameObject> ("Perks/Fireball/FirePlayerParticle");
		playerAshesPrefab = Resources.Load<GameObject> ("Perks/Fireball/PlayerAshesParticle");
		burnedPlayerTexture = Resources.Load<Texture>("Perks/Fireball/BurnedPlayerTexture");

	}

	void OnTriggerEnter(Collider col) {

		if (canBurn) {

			if (col.gameObject.tag == "Rival" || col.gameObject.tag == "Goalkeeper") {
				// Only the other object's trigger collider counts, so its other colliders do not
				// start a second burn.
				if(col.isTrigger){
					StartCoroutine (Desintegrate (col.gameObject));
				}
			}
		}
	}

	IEnumerator Desintegrate(GameObject rival){
		
		// Goalkeepers keep their scripts and collider; only rivals are stopped.
		if(rival.tag == "Rival") {
			//disable scripts
			Destroy(rival.GetComponent<RivalController>());
			Destroy(rival.GetComponent<CapsuleCollider>());
			Destroy(rival.GetComponent<PathFollower>());
		}

		rival.transform.Find("TikiPlayer").GetComponent<LookAt>().enabled = false;
		rival.transform.Find("TikiPlayer").GetComponent<Animator>().SetTrigger("Burned");

		//activate fire particles
		Transform firePlayerParticle = Instantiate (firePlayerParticlePrefab).transform;

		firePlayerParticle.parent = rival.transform;
		firePlayerParticle.localPosition = new Vector3 (0f, 0f, 0f);

		//play the sound of rival burning
		SoundManager.instance.PlayPerkPlayerBurning ();

		//realistic burning apperance (char is black and boring day!)
		foreach (Material material in rival.GetComponentInChildren<SkinnedMeshRenderer> ().materials) {
			material.mainTexture = burnedPlayerTexture;
		}

		GameObject.FindWithTag ("GameController").GetComponent<ScoreManager>().points += burnPoints;
		RivalBurnedEventArgs args = new RivalBurnedEventArgs () {
			Player = rival
		};
		// Subscribers hear of the burn right away, before the 1.25 second wait and the ashes.
		OnRivalBurned (args);

		//wait for a while
		yield return new WaitForSeconds (1.25f);


		//play the vanishing particles
		SoundManager.instance.PlayPerkPlayerBurningVanishing ();

		GameObject ashes = Instantiate (playerAshesPrefab);

		ashes.transform.position = rival.transform.position;

		ParticleSystem.ShapeModule shape = ashes.GetComponent<ParticleSystem> ().shape;
		// The ash emitter takes the rival's skinned mesh as its shape, so particles come from
		// where the body was before it is hidden.
		shape.skinnedMeshRenderer = rival.GetComponentInChildren<SkinnedMeshRenderer> ();

		shape.skinnedMeshRenderer.enabled = false;

		rival.transform.Find ("TikiPlayer/ShadowPlane").gameObject.SetActive (false);

	}

	protected virtual void OnRivalBurned(RivalBurnedEventArgs e)
	{
		if (rivalBurned != null)
			rivalBurned(this, e);
	}

}
