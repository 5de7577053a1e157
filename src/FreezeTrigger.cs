/*
 * Breaks the ice around this frozen player when a player, ball or rival enters its trigger: it
 * plays a sound, spawns an ice-shard effect shaped like the mesh, hides the body and shadow,
 * disables the capsule collider, adds freezePoints to the score and raises iceBroken.
 */
using System;
using UnityEngine;

public class FreezeTrigger : MonoBehaviour {

	GameObject playerIcePrefab;

	int freezePoints = 5000;

	public event EventHandler iceBroken;

	// Use this for initialization
	void Start () {
	
		playerIcePrefab = Resources.Load<GameObject> ("Perks/Freeze/IceParticle");
	}

	void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "Ball" || col.gameObject.tag == "Rival") {
			BreakIce ();
		}
	}

	void BreakIce() {
		SoundManager.instance.PlayIceBreak ();

		GameObject iceParticle = Instantiate (playerIcePrefab);

		iceParticle.transform.position = transform.position;

		ParticleSystem.ShapeModule shape = iceParticle.GetComponent<ParticleSystem> ().shape;
		// The effect takes this object's own skinned mesh as its shape before that mesh is hidden.
		shape.skinnedMeshRenderer = GetComponentInChildren<SkinnedMeshRenderer>(); 

		GetComponentInChildren<SkinnedMeshRenderer> ().enabled = false;

		transform.Find ("TikiPlayer/ShadowPlane").gameObject.SetActive (false);
		transform.Find ("TikiPlayer").GetComponent<Animator>().SetTrigger ("Burned");

		GetComponent<CapsuleCollider> ().enabled = false;

		GameObject.FindWithTag ("GameController").GetComponent<ScoreManager>().points += freezePoints;

		OnIceBroken (EventArgs.Empty);
	}

	protected virtual void OnIceBroken(EventArgs e)
	{
		if (iceBroken != null)
			iceBroken(this, e);
	}

}
