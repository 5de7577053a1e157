using UnityEngine;

public class BreakFrozenRivalsMission : Mission {

    protected override void DoInitialize() {
        GameManager.instance.win += GameManager_instance_win;
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.BreakFrozenGoalkeeper);
        }
    }

    /// <summary>
    /// On a win, the mission completes only if the object tagged Goalkeeper has its collider
    /// disabled.
    /// </summary>
    void GameManager_instance_win() {
        var goalKeeper = GameObject.FindWithTag("Goalkeeper").GetComponent<Collider>();

        if (!goalKeeper.enabled) {
            MissionCompleted();
        }
    }
}
