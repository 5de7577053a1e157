/*
 * Hides or destroys its object on request, then raises deactivated; because Destroy is deferred,
 * listeners still run.
 */
using UnityEngine;
using System;

public class UiActivator : MonoBehaviour {
	public bool destroyOnFinish;

	public event Action deactivated;
	
	public void Deactivate() {
		if(destroyOnFinish) {
			Destroy(gameObject);
		}
		else {
			gameObject.SetActive(false);
		}
		
		OnDeactivate();
	}
	
	protected virtual void OnDeactivate() {
		if (deactivated != null) {
			deactivated();
		}
	}
}
