using UnityEngine;

public class GoalFromOutsideTheAreaMission : Mission {

    bool shootInsideArea;

    protected override void DoInitialize() {
        GameObject.FindWithTag("Goal").GetComponent<Goal>().goalDone += CheckShotFromOutsideArea;

        foreach (var player in GameObject.FindGameObjectsWithTag("Player")) {
            player.GetComponent<PlayerController>().ballFired += RecordShotInsideArea;
        }
    }

    /// <summary>
    /// Records where the ball was at each shot by any player; only the latest shot counts.
    /// </summary>
    void RecordShotInsideArea(Transform player, Vector3 direction) {
        shootInsideArea = GameObject.FindWithTag("AreaTrigger").GetComponent<AreaTrigger>().isBallInsideArea;
    }

    /// <summary>
    /// shootInsideArea starts false, so a goal with no recorded shot also completes the mission.
    /// </summary>
    void CheckShotFromOutsideArea() {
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
