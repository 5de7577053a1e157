using UnityEngine;
using EventArgs = System.EventArgs;

public class BurnRivalsMission : Mission {

    protected override void DoInitialize() {
        GetComponent<PerkManager>().selectablePerkEnabled += SelectablePerkEnabled;
    }

    /// <summary>
    /// Burns are only heard once the Fireball perk is enabled, because the ball's FireballTrigger
    /// raises them.
    /// </summary>
    protected void SelectablePerkEnabled(object sender, EventArgs e) {
        if ((e as SelectablePerkEnabledEventArgs).PerkId == PerkId.Fireball) {
            GameObject.FindWithTag("Ball").GetComponent<FireballTrigger>().rivalBurned += RivalBurned;
        }
    }

    /// <summary>
    /// Each burn adds one to current; subclasses override this to use a different rule.
    /// </summary>
    protected virtual void RivalBurned(object sender, RivalBurnedEventArgs e) {
        current++;

        CheckCompletion();
    }

    protected override string description {
        get {
            return I18n.Translate(StringKey.BurnRivalsMission);
        }
    }
}
