using UnityEngine;
using UnityEngine.UI;

public class LongPassMission : Mission {

    protected override string description {
        get {
            return I18n.Translate(StringKey.LongPassMission);
        }
    }

    protected override void DoInitialize() {
        GetComponent<ScoreManager>().longPassDone += CheckTaskDone;
    }

    /// <summary>
    /// Each long pass adds one to current, then the completion check runs.
    /// </summary>
    protected void CheckTaskDone() {
        current++;

        CheckCompletion();
    }

}
