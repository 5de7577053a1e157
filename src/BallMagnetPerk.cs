using System.Collections;
using UnityEngine;

public class BallMagnetPerk : Perk
{
    /// <summary>
    /// Flat distance from a teammate within which a loose ball is drawn to him.
    /// </summary>
    float attractionDistance = 3f;
    /// <summary>
    /// Least speed of a drawn ball, so a ball that has nearly stopped still reaches the teammate.
    /// </summary>
    float minAttractionSpeed = 5f;

    /// <summary>
    /// Costs 100 coins and lasts the whole match.
    /// </summary>
    public BallMagnetPerk() : base(PerkId.Magnet, 100) { }

    public override void Initialize()
    {
        GameManager.instance.GetComponent<PerkManager>().StartCoroutine(StartWithPlay());
    }

    /// <summary>
    /// isGameOver is on before StartLevel and after the match ends. Bought on an end panel, the
    /// perk stays selected and PerkManager.Start confirms it again on the next load.
    /// </summary>
    IEnumerator StartWithPlay()
    {
        while (GameManager.instance.isGameOver)
            yield return null;

        StartPerk();
    }

    public override void StartPerk()
    {
        base.StartPerk();
        Ball ball = GameObject.FindWithTag("Ball").GetComponent<Ball>();
        // Runs on PerkManager until the scene goes.
        GameManager.instance.GetComponent<PerkManager>().StartCoroutine(Attract(ball));

        SoundManager.instance.PlayPerkMagnetEnable();
    }

    IEnumerator Attract(Ball ball)
    {
        ScoreManager scoreManager = GameManager.instance.GetComponent<ScoreManager>();
        PlayerController attractor = null;

        while (true)
        {
            PlayerController nearest = null;
            Vector3 toNearest = Vector3.zero;

            // Only a loose ball in play is drawn, and never back to the player who passed it.
            if (ball.cachedTransform.parent == null && !ball.cachedRigidbody.isKinematic && !GameManager.instance.isGameOver)
            {
                float nearestDistance = attractionDistance;
                foreach (GameObject playerObject in GameObject.FindGameObjectsWithTag("Player"))
                {
                    PlayerController player = playerObject.GetComponent<PlayerController>();
                    Vector3 toPlayer = player.cachedTransform.position - ball.cachedTransform.position;
                    toPlayer.y = 0;

                    if (player.enabled && player != scoreManager.lastPlayer && toPlayer.magnitude < nearestDistance)
                    {
                        nearest = player;
                        nearestDistance = toPlayer.magnitude;
                        toNearest = toPlayer;
                    }
                }
            }

            if (nearest != null)
            {
                if (nearest != attractor)
                    SoundManager.instance.PlayPerkMagnetAttraction();

                // Turns the flat part of the ball's velocity towards the teammate.
                Vector3 velocity = ball.cachedRigidbody.velocity;
                float speed = Mathf.Max(new Vector3(velocity.x, 0, velocity.z).magnitude, minAttractionSpeed);
                Vector3 pull = toNearest.normalized * speed;
                pull.y = velocity.y;
                ball.cachedRigidbody.velocity = pull;
            }

            attractor = nearest;
            yield return null;
        }
    }

    public override string Title
    {
        get
        {
            return I18n.Translate(StringKey.PerkMagnetTitle);
        }
    }

    public override string Description
    {
        get
        {
            return I18n.Translate(StringKey.PerkMagnetDescription);
        }
    }
}
