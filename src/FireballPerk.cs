using UnityEngine;

public class FireballPerk : SelectablePerkWithTime
{
    /// <summary>
    /// Costs 150 coins and burns rivals for 7 seconds of timer time.
    /// </summary>
    public FireballPerk() : base(PerkId.Fireball, 150, 7f) { }

    protected override void Disable()
    {
        FireballTrigger fireballTrigger = GameObject.FindWithTag("Ball").GetComponent<FireballTrigger>();
        // The timer, a win and a game over all end the perk; only the first one undoes it, so a
        // later time-up does not stop the sounds of the win panel.
        if (!fireballTrigger.canBurn)
            return;

        base.Disable();
        fireballTrigger.canBurn = false;
        GameManager.instance.GetComponent<PerkManager>().fireballLightProjector.SetActive(false);

        SoundManager.instance.StopPerkFireballLoop();
    }

    public override void StartPerk()
    {
        base.StartPerk();
        GameObject.FindWithTag("Ball").GetComponent<FireballTrigger>().canBurn = true;
        GameManager.instance.GetComponent<PerkManager>().fireballLightProjector.SetActive(true);

        SoundManager.instance.PlayPerkFireballLoop();
    }

    public override string Title
    {
        get
        {
            return I18n.Translate(StringKey.PerkFireballTitle);
        }
    }

    public override string Description
    {
        get
        {
            return I18n.Translate(StringKey.PerkFireballDescription);
        }
    }
}
