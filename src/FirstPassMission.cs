using System;
using UnityEngine;

public class FirstPassMission : Mission {

    protected override void DoInitialize() {
        // Any points earned complete the mission; the score value is ignored.
        GetComponent<ScoreManager>().pointsEarned += (Int32 score) => {
            MissionCompleted();
        };
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.FirstPassMission);
        }
    }
}
