using System.Collections.Generic;
using UnityEngine;

public class FreezePerk : SelectablePerk
{
    /// <summary>
    /// Costs 150 coins. Fired by tapping the ball holder; the rivals and goalkeeper in the penalty
    /// area then stay frozen until something touches them.
    /// </summary>
    public FreezePerk() : base(PerkId.Freeze, 150) { }

    public override void Initialize() { }

    public override void StartPerk()
    {
        base.StartPerk();

        Bounds area = GameObject.FindWithTag("AreaTrigger").GetComponent<Collider>().bounds;
        List<GameObject> defenders = new List<GameObject>(GameObject.FindGameObjectsWithTag("Rival"));
        defenders.Add(GameObject.FindWithTag("Goalkeeper"));

        foreach (GameObject defender in defenders)
        {
            // Only x and z count, whatever the height of the area's box.
            Vector3 position = defender.transform.position;
            position.y = area.center.y;

            // A burned rival has lost its body collider, a broken one has it off.
            CapsuleCollider body = defender.GetComponent<CapsuleCollider>();
            if (area.Contains(position) && body != null && body.enabled && defender.GetComponent<FreezeTrigger>() == null)
                Freeze(defender, body);
        }

        SoundManager.instance.PlayPerkFreezeWind();
    }

    void Freeze(GameObject defender, CapsuleCollider body)
    {
        PathFollower pathFollower = defender.GetComponent<PathFollower>();
        if (pathFollower != null)
        {
            pathFollower.Pause();
            pathFollower.StopAllCoroutines();
            pathFollower.enabled = false;
        }

        // The controller stops guarding, chasing and tackling.
        PlayerBase player = defender.GetComponent<PlayerBase>();
        player.StopAllCoroutines();
        player.enabled = false;
        defender.GetComponent<Rigidbody>().velocity = Vector3.zero;

        Transform model = defender.transform.Find("TikiPlayer");
        model.GetComponent<LookAt>().enabled = false;
        model.GetComponent<Animator>().enabled = false;

        // FreezeTrigger breaks the ice from the defender's trigger collider, wider than its body.
        defender.AddComponent<FreezeTrigger>();
    }

    public override string Title
    {
        get
        {
            return I18n.Translate(StringKey.PerkFreezeTitle);
        }
    }

    public override string Description
    {
        get
        {
            return I18n.Translate(StringKey.PerkFreezeDescription);
        }
    }
}
