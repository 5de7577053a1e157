/*
 * Follows ScoreManager's pointsEarned event and completes once the reported points reach required.
 */
using UnityEngine;

public class ScoreMission : Mission {

    protected override void DoInitialize() {
        GetComponent<ScoreManager>().pointsEarned += PointsEarned;
    }

    void PointsEarned(int points) {
        // Replaces current with the value passed rather than adding it up.
        current = points;

        CheckCompletion();
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.ScoreMission);
        }
    }
}
