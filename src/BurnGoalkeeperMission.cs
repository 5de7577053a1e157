using UnityEngine;

public class BurnGoalkeeperMission : BurnRivalsMission {

    /// <summary>
    /// Completes on the first burned rival with a Goalkeeper component; burning other rivals never
    /// changes current.
    /// </summary>
    protected override void RivalBurned(object sender, RivalBurnedEventArgs e) {
        if (e.Player.GetComponent<Goalkeeper>() != null) {
            MissionCompleted();
        }
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.BurnGoalkeeperMission);
        }
    }
}
