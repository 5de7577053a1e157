using UnityEngine;

public class TimeLimitMission : Mission {

    /// <summary>
    /// Seconds of play: GameManager keeps isGameOver on until StartLevel and again once the match
    /// ends, so the start menu does not count.
    /// </summary>
    float playTime;

    protected override void DoInitialize() {
        GameObject.FindWithTag("Goal").GetComponent<Goal>().goalDone += CheckPlayTime;
    }

    void Update() {
        if (!GameManager.instance.isGameOver) {
            playTime += Time.deltaTime;
        }
    }

    void CheckPlayTime() {
        current = (int)playTime;

        if (playTime < required) {
            MissionCompleted();
        }
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.TimeMission);
        }
    }
}
