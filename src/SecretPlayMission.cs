/*
 * Completes the first time the ActionTrigger on the SecretPlay-tagged object reports
 * actionAccomplished, with no count kept.
 */
using UnityEngine;

public class SecretPlayMission : Mission {

    protected override void DoInitialize() {
        GameObject.FindWithTag("SecretPlay").GetComponent<ActionTrigger>().actionAccomplished += SecretPlayFound;
    }

    void SecretPlayFound() {
        // current stays 0, so required plays no part here.
        MissionCompleted();
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.SecretPlayMission);
        }
    }
}
