/*
 * The slowdown perk costs 100 coins and runs on a 6-second timer. While active it shows rain and a
 * mud plane, plays storm sounds and sets the game time scale to 0.6. Disable stops the rain,
 * animates the mud plane out, plays the closing sound and puts the time scale back to 1.
 */
using UnityEngine;

public class SlowdownPerk : SelectablePerkWithTime
{
    public SlowdownPerk() : base(PerkId.Slowdown, 100, 6f) { }

    protected override void Disable()
    {
        base.Disable();
        // Runs after base.Disable has started the timer exit animation.
        Time.timeScale = 1f;
        GameObject.FindWithTag("Stadium").transform.Find("GroundWithLines/MudPlane").gameObject.GetComponent<Animator>().SetTrigger("MudPlaneOut");
        FollowerCamera.instance.cachedTransform.Find("ParticleRaindrops").gameObject.GetComponent<ParticleSystem>().Stop();
        FollowerCamera.instance.cachedTransform.Find("ParticleRainLondoninGame").gameObject.GetComponent<ParticleSystem>().Stop();

        SoundManager.instance.PlayPerkSlowdownOut();
    }

    public override void StartPerk()
    {
        // base.StartPerk runs first so the selection is cleared and the countdown starts before
        // the effects.
        base.StartPerk();
        FollowerCamera.instance.cachedTransform.Find("ParticleRaindrops").gameObject.SetActive(true);
        FollowerCamera.instance.cachedTransform.Find("ParticleRainLondoninGame").gameObject.SetActive(true);
        GameObject.FindWithTag("Stadium").transform.Find("GroundWithLines/MudPlane").gameObject.SetActive(true);

        SoundManager.instance.PlayPerkStormSlowdown();
        SoundManager.instance.PlayPerkSlowdownIn();

        // Game time runs at 60% of real time until Disable.
        Time.timeScale = 0.6f;
    }

    public override string Title
    {
        get
        {
            return I18n.Translate(StringKey.PerkSlowdownTitle);
        }
    }

    public override string Description
    {
        get
        {
            return I18n.Translate(StringKey.PerkSlowdownDescription);
        }
    }


}
