using UnityEngine;

public class CauseSlidetackleMission : Mission {

    protected override void DoInitialize() {
        GetComponent<ScoreManager>().slidetackleCaused += SlidetackleCaused;
    }

    /// <summary>
    /// Counts one per caused slidetackle, then lets CheckCompletion judge the new total.
    /// </summary>
    void SlidetackleCaused() {
        current++;

        CheckCompletion();
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.CauseSlidetackleMission);
        }
    }
}
