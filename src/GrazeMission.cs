using UnityEngine;

public class GrazeMission : Mission {

    protected override void DoInitialize() {
        GetComponent<ScoreManager>().rivalGrazed += CheckTaskDone;
    }

    /// <summary>
    /// Each graze adds one to current before the completion check runs.
    /// </summary>
    protected void CheckTaskDone() {
        current++;

        CheckCompletion();
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.GrazeMission);
        }
    }
}
