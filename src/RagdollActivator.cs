/*
 * Switches a character to physics: it turns off the Animator and LookAt, detaches the ragdoll from
 * its parent and activates it.
 */
using UnityEngine;

public class RagdollActivator : MonoBehaviour
{
    public GameObject ragdoll;

    void ActivateRagdoll() {
        GetComponent<Animator>().enabled = false;
        GetComponent<LookAt>().enabled = false;
        ragdoll.transform.parent = null;
        ragdoll.SetActive(true);
    }
}
