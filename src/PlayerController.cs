/*
 * Drives the player who catches, carries and shoots the ball. A ball that arrives by collision or
 * through ReceiveBall is parented to this transform and made kinematic. It is then spun by
 * RotateBall and eased to its foot offset, and PlayerManager.instance.currentPlayer is pointed at
 * this player. Fire turns the player toward a tapped screen point, releases the ball with an
 * impulse, resumes path following and raises ballFired. The ball property is the shared state: the
 * coroutines poll it and stop once it is null. Queued paths in pathContainer are handed to
 * pathFollower when the trigger fires or a ball arrives.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class PlayerController : PlayerBase
{
    /// <summary>
    /// Local offset of a held ball, below and in front of the player; Start, Fire and
    /// MoveBallToFeet all snap or move the ball here.
    /// </summary>
    private Vector3 ballPosition = new Vector3(0, -0.575f, 0.75f);
    /// <summary>
    /// Spin in degrees per second for RotateBall; at 60 frames per second each frame turns the ball
    /// 5 degrees.
    /// </summary>
    private float ballRotationSpeed = 300;
    /// <summary>
    /// Impulse applied along the player's forward axis; with ForceMode.Impulse the ball's velocity
    /// change is this value divided by its mass.
    /// </summary>
    private float shootSpeed = 23f;

    /// <summary>
    /// Optional external trigger whose actionAccomplished event, while this component is enabled,
    /// swaps in the queued trigger path.
    /// </summary>
    public ActionTrigger triggerObject;
    /// <summary>
    /// Taken from this same object in Awake and fired on every ball reception, so the object needs
    /// an ActionTrigger.
    /// </summary>
    private ActionTrigger runTrigger;

    private Collider cachedCollider;

    public Ball ball { get; set; }

    private GameObject ragdoll;

    private ParticleSystem _grassParticles;

    public CameraPosition cameraPosition;

    public event EventHandler ballReceived;

    /// <summary>
    /// The setter reparents the given particle system under this player's feet and rotates it -90
    /// degrees about X; it dereferences the value, so null must not be assigned.
    /// </summary>
    public ParticleSystem grassParticles
    {
        get
        {
            return _grassParticles;
        }
        set
        {
            _grassParticles = value;
            _grassParticles.transform.parent = cachedTransform;
            _grassParticles.transform.localPosition = new Vector3(0, -0.8f, -0.5f);
            _grassParticles.transform.rotation = Quaternion.Euler(-90, 0, 0);
        }
    }

    /// <summary>
    /// Raised after each shot with the shooter's transform and the world direction the ball was
    /// pushed.
    /// </summary>
    public event Action<Transform, Vector3> ballFired;

    protected override void Awake()
    {
        base.Awake();

        runTrigger = GetComponent<ActionTrigger>();
        cachedCollider = GetComponent<Collider>();         
    }	

	protected override void Start()
	{
        base.Start();

        // Do this extra if because PlayerController doesn't necessary holds the ball at the start of the game
		if(ball != null)
		{
			// Same reception setup as ReceiveBall, but the next line snaps the ball straight to
			// its offset instead of easing it there.
			BallReceivedCommon();

			ball.cachedTransform.localPosition = ballPosition;
		}
	}

    private void OnEnable()
    {
        // The ragdoll root is looked up by child path on every enable; ActivateRagdoll and
        // PerformGameOverActions rely on this reference.
        ragdoll = cachedTransform.Find("TikiPlayer/Character1_Reference").gameObject;

        if (triggerObject != null)
        {
            // Paired with the removal in OnDisable so that repeated enable cycles keep a single
            // handler.
            triggerObject.actionAccomplished += ActivateRunTriggerPath;
        }
    }

    protected override void OnDisable()
    {
        base.OnDisable();

        if (triggerObject != null)
        {
            triggerObject.actionAccomplished -= ActivateRunTriggerPath;
        }
    }

    /// <summary>
    /// Hands the player over to physics by stopping the animator, collider, rigidbody and particle
    /// emission, clearing the current player and disabling this script. It then drops the held ball
    /// and detaches the ragdoll. The ball is dereferenced without a check, so it must be held when
    /// this runs.
    /// </summary>
    public void ActivateRagdoll()
    {
        // Disabling components
        lookAtBall.enabled = false;
        cachedCollider.enabled = false;
        animator.enabled = false;
        Destroy(GetComponent<Rigidbody>());
        foreach (ParticleSystem particles in GetComponentsInChildren<ParticleSystem>())
        {
            ParticleSystem.EmissionModule emissionModule = particles.emission;
            emissionModule.enabled = false;
        }
        // Through PlayerManager's setter this also stops the ball-free countdown.
        PlayerManager.instance.currentPlayer = null;
        this.enabled = false;

        SoundManager.instance.PlayPlayerHitSound();
        faceExpressionManager.SetAngryFace();
                
        // Dropping the ball
        ball.cachedTransform.parent = null;
        // The ball is unparented on the line above before it becomes non-kinematic, so it falls
        // from where it was.
        ball.cachedRigidbody.isKinematic = false;
        ball = null;
        
        // Playing ragdoll
        ragdoll.transform.parent = null;
        // The ragdoll is activated only after being detached, so it simulates in world space,
        // apart from this player's transform.
        ragdoll.SetActive(true);

        // Deleting other things
        Destroy(cachedTransform.Find("TikiPlayer/ShadowPlane").gameObject);
    }

    /// <summary>
    /// Shoots the held ball toward a screen point. The point is turned into a world position, then
    /// flattened to the player's own height, so LookAt only turns the player about the vertical
    /// axis. The ball is then reset, released and pushed along the new forward direction. Requires
    /// a held ball.
    /// </summary>
    public void Fire(Vector2 screenPosition, bool isQuickPass)
    {
        // Cleared first so PlayerManager stops adding pass time for this player; PlayerManager
        // starts its countdown after this call returns.
        PlayerManager.instance.currentPlayer = null;

        // The camera's height is used as the distance from the camera, the same projection
        // PlayerManager uses to place the touch circle.
        Vector3 direction = FollowerCamera.instance.cachedCamera.ScreenToWorldPoint(new Vector3(screenPosition.x, screenPosition.y, FollowerCamera.instance.cachedTransform.position.y));
        direction = new Vector3(direction.x, cachedTransform.position.y, direction.z);
        cachedTransform.LookAt(direction);

        // Resetting the offset makes every shot start from the same spot, wherever MoveBallToFeet
        // had got to.
        ball.cachedTransform.localPosition = ballPosition;
        ball.cachedRigidbody.isKinematic = false;
        ball.cachedTransform.parent = null;
        ball.cachedRigidbody.AddForce(cachedTransform.forward * shootSpeed, ForceMode.Impulse);
        ball.EnableTrailRenderer();
        // Ball and shooter stay non-colliding for 0.2 seconds, so OnCollisionEnter cannot catch
        // the ball again at once after ball is cleared below.
        StartCoroutine(EnableBallCollision(ball.cachedCollider));

        ball = null;
        pathFollower.Resume();

        // A quick pass, decided by PlayerManager's combo timing, plays a different shooting
        // animation.
        string triggerAnimation = isQuickPass ? "ComboShoot" : "Shoot";
        animator.SetTrigger(triggerAnimation);

        if(grassParticles != null)
            DisableParticlesEmission();

        OnBallFired(cachedTransform.forward);
    }

    private void DisableParticlesEmission()
    {
        // EmissionModule is a struct, but it refers to its particle system, so setting enabled on
        // this local copy still changes the system.
        ParticleSystem.EmissionModule emissionModule = grassParticles.emission;
        emissionModule.enabled = false;
    }

    private void EnableParticlesEmission()
    {
        ParticleSystem.EmissionModule emissionModule = grassParticles.emission;
        emissionModule.enabled = true;
    }

    protected virtual void OnBallFired(Vector3 direction)
    {
        if (ballFired != null)
        {
            ballFired(cachedTransform, direction);
        }
    }

    /// <summary>
    /// Collisions between ball and shooter come back after the delay only if this player's collider
    /// is still enabled; after ActivateRagdoll it stays ignored.
    /// </summary>
    IEnumerator EnableBallCollision(Collider ballCollider)
    {
        yield return new WaitForSeconds(0.2f);

        if(cachedCollider.enabled)
            Physics.IgnoreCollision(cachedCollider, ballCollider, false);
    }

    /// <summary>
    /// Turns the held ball about its local X axis each frame while the player moves along the path
    /// and still holds it. The loop ends on the first frame either condition fails and is restarted
    /// only by the next reception.
    /// </summary>
    IEnumerator RotateBall()
    {
        while(!pathFollower.isPaused && ball != null)
        {
            ball.cachedTransform.Rotate(Vector3.right * ballRotationSpeed * Time.deltaTime, Space.Self);
            yield return null;
        }
    }

    protected override void ActivateRunAnimation()
    {
        // The head follows the camera only when no ball is held.
        base.ActivateRunAnimation();

        // Make Head Look at the camera
        if (ball == null)
            lookAtBall.CanLookWithHead = true;
    }

    protected override void DeactivateRunAnimation()
    {
        // A player without the ball looks around globally once running stops; a player holding it
        // stops the grass particles.
        base.DeactivateRunAnimation();

        // Make Head Look at the ball
        if (ball == null)
            lookAtBall.CanLookGlobally = true;
        else if(grassParticles != null)
            DisableParticlesEmission();

        // Tired plays only when no trigger path or ball-received path is queued, so a player about
        // to run again skips it.
        if (animator.isActiveAndEnabled && GameManager.instance.isGameOver == false && pathContainer.triggerPath == null && pathContainer.ballReceivedPath == null)
            animator.SetTrigger ("Tired");
    }

    /// <summary>
    /// Uses the queued trigger path once: it is handed to the follower and cleared, so a later
    /// trigger finds nothing to restart.
    /// </summary>
    private void ActivateRunTriggerPath()
    {
        if (pathContainer.triggerPath != null)
        {
            pathFollower.path = pathContainer.triggerPath;
            pathContainer.triggerPath = null;
        }
    }

    /// <summary>
    /// A queued ball-received path wins and discards any pending trigger path; with no path at all,
    /// the player is turned to face world forward.
    /// </summary>
    public void ReceiveBall(Ball ballObj)
    {
        if(pathContainer.ballReceivedPath != null)
        {
            pathContainer.triggerPath = null;
            pathFollower.path = pathContainer.ballReceivedPath;
            pathContainer.ballReceivedPath = null;
        }

        if(pathFollower.path == null)
            cachedTransform.rotation = Quaternion.identity;
        
        // Assigned before BallReceivedCommon, which dereferences it.
        ball = ballObj;
        FollowerCamera.instance.SetTarget(cachedTransform, cameraPosition);
        BallReceivedCommon();

        // The ball eases in at 5 units per second, so a ball 1 unit from its offset arrives in 0.2
        // seconds.
        StartCoroutine("MoveBallToFeet");
    }

    protected virtual void OnBallReceived()
    {
        if (ballReceived != null)
            ballReceived(this, EventArgs.Empty);
    }

    /// <summary>
    /// Reception steps shared by Start and ReceiveBall. They claim currentPlayer and stop the ball
    /// colliding with this player. The ball is parented with zero local rotation and made kinematic
    /// so physics no longer moves it. Then the spin starts, the run trigger fires and ballReceived
    /// is raised.
    /// </summary>
    private void BallReceivedCommon()
    { 
        // Through PlayerManager's setter this also records this player for scoring and hands over
        // the terrain particles.
        PlayerManager.instance.currentPlayer = this;

		Physics.IgnoreCollision(cachedCollider, ball.cachedCollider);
        ball.cachedTransform.parent = cachedTransform;
        ball.cachedRigidbody.isKinematic = true;
        ball.cachedTransform.localRotation = Quaternion.identity;
        ball.DisableTrailRenderer();
        // Grass particles emit only while the player is moving along the path.
        if(!pathFollower.isPaused && grassParticles != null)
            EnableParticlesEmission();
        lookAtBall.DisableLooks();

        StartCoroutine("RotateBall");

        runTrigger.Trigger();

        OnBallReceived();
    }

    IEnumerator MoveBallToFeet()
    {
        // Exact equality can end the loop, because MoveTowards returns the target once it is
        // within one step; it also ends when the ball is fired or dropped.
        while(ball != null && ball.cachedTransform.localPosition != ballPosition)
        {
            ball.cachedTransform.localPosition = Vector3.MoveTowards(ball.cachedTransform.localPosition, ballPosition, 5 * Time.deltaTime);
            yield return null;
        }
    }

    private void OnCollisionEnter(Collision col)
    {
		// A loose ball is caught only if this player holds none and the game is running.
		if(col.gameObject.tag == "Ball" && GameManager.instance.isGameOver == false && ball == null)
		{
            ReceiveBall( col.gameObject.GetComponent<Ball>() );
		}
	}

	protected override void PerformGameOverActions()
	{
        base.PerformGameOverActions();

        // A ragdolled player keeps the angry face set in ActivateRagdoll.
        if(ragdoll.activeSelf == false)
            faceExpressionManager.SetSad();

        // After ActivateRagdoll the animator is disabled, so the trigger is skipped.
        if (animator.isActiveAndEnabled)
            animator.SetTrigger ("Lose");
	}

    protected override void PerformWinActions()
    { 
        base.PerformWinActions();

        faceExpressionManager.SetHappy();

        if (animator.isActiveAndEnabled)
            animator.SetTrigger ("Win");
    }

    protected override void SetAnimatorController()
    {
        animator.runtimeAnimatorController = PlayerManager.instance.playerAnimatorController;
    }

    public void DisabeCirclePlane()
    {
        StartCoroutine( DisableCirclePlaneAsync() );
    }

    /// <summary>
    /// Alpha drops by the frame time each frame, so the CirclePlane fades from opaque to
    /// transparent over about one second; reading material gives this renderer its own material
    /// instance.
    /// </summary>
    IEnumerator DisableCirclePlaneAsync()
    {
        Renderer circlePlaneRenderer = transform.Find("CirclePlane").GetComponent<Renderer>();

        float alpha = 1f;
        while (alpha > 0)
        {
            alpha -= Time.deltaTime;
            Color circleColor = circlePlaneRenderer.material.color;
            circleColor.a = alpha;
            circlePlaneRenderer.material.color = circleColor;
            yield return null;
        }
    }
}
