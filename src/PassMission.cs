using UnityEngine;

public class PassMission : Mission {

    protected override void DoInitialize() {
        GameObject.FindWithTag("Goal").GetComponent<Goal>().goalDone += CheckPassesDone;
    }

    void CheckPassesDone() {
        current = GetComponent<ScoreManager>().totalPasses;

        // The goal counts when it comes within the required number of passes.
        if (current <= required) {
            MissionCompleted();
        }
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.PassesMission);
        }
    }
}
