using UnityEngine;

public class GoalFromOutsideTheAreaMission : Mission {

    bool shootInsideArea;

    protected override void DoInitialize() {
        GameObject.FindWithTag("Goal").GetComponent<Goal>().goalDone += CheckPlayerDistanceFromGoal;

        foreach (var player in GameObject.FindGameObjectsWithTag("Player")) {
            player.GetComponent<PlayerController>().ballFired += SetLastShotZPosition;
        }
    }

    void SetLastShotZPosition(Transform player, Vector3 direction) {
        shootInsideArea = GameObject.FindWithTag("AreaTrigger").GetComponent<AreaTrigger>().isBallInsideArea;
    }

    void CheckPlayerDistanceFromGoal() {
        if (!shootInsideArea) {
            MissionCompleted();
        }
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.ScoreFromOutsideTheAreaMission);
        }
    }
}
