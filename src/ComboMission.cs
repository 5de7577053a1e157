using UnityEngine;

public class ComboMission : Mission {

    protected override void DoInitialize() {
        GetComponent<ScoreManager>().comboDone += CheckTaskDone;
    }

    protected void CheckTaskDone(int comboCount) {
        // Overwritten, not accumulated: comboCount 2 gives current 3.
        current = comboCount + 1;

        CheckCompletion();
    }

    /// <summary>
    /// Only required is passed to the translated text.
    /// </summary>
    protected override int[] PickValuesForTranslation() {
        return new[] { required };
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.ComboMission);
        }
    }
}
