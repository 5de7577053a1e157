/*
 * Shows a one-off "great" banner when playerTrigger reports its action: the banner is moved under
 * the GameController's Canvas, shown, the clip played, and after two seconds the banner is
 * destroyed; this handler is destroyed at once, so it fires only once.
 */
using UnityEngine;

public class FirstPassHandler : MonoBehaviour {

	public ActionTrigger playerTrigger;
	public Transform greatUiTransform;

	public AudioClip greatClip;
	

	void OnEnable() {

		playerTrigger.actionAccomplished += ActivateFirstPassUI;
	}

	void OnDisable() {

		playerTrigger.actionAccomplished -= ActivateFirstPassUI;
	}

	void ActivateFirstPassUI () {

		Transform canvasTransform = GameObject.FindWithTag ("GameController").transform.Find ("Canvas");

		greatUiTransform.SetParent (canvasTransform, false);
		greatUiTransform.gameObject.SetActive (true);

		SoundManager.instance.Play (greatClip);

		Destroy (greatUiTransform.gameObject, 2f);
		Destroy (gameObject);
	}

}
