/*
 * Drives a rival player: when a linked chase trigger fires, it leaves its path and runs at the
 * ball carried by the player, slide-tackling once close enough, and it ends the game on contact
 * with the ball or the ball carrier. The Chase and SlideTackle coroutines share the isChasing flag
 * with the collision handlers, which use it to choose between stealing the ball and tackling.
 * Triggers are subscribed in OnEnable and unsubscribed in OnDisable, and grazes and tackles are
 * reported through events that other components score.
 */
using UnityEngine;
using System.Collections;

public class RivalController : PlayerBase {

	/// <summary>
	/// Triggers whose actionAccomplished event restarts the chase; a null array or null entries are
	/// skipped.
	/// </summary>
	public ActionTrigger[] chaseObjects;
	/// <summary>
	/// Triggers whose event switches the path follower to the container's trigger path, but only
	/// while no chase is running.
	/// </summary>
	public ActionTrigger[] triggerObjects;

	/// <summary>
	/// True from the start of Chase until the ball carrier no longer holds the ball; it decides
	/// whether a ball collision is a steal or a game over, and it blocks trigger paths.
	/// </summary>
	private bool isChasing;
	public float chaseSpeed = 2f;
	/// <summary>
	/// Compared with a squared distance, so the tackle starts within about 2.24 units of the ball.
	/// </summary>
	private float sqrMagnitudeForSlideTackle = 5f;
	/// <summary>
	/// Lerp progress per second, so the slide itself lasts about a third of a second.
	/// </summary>
	private float slideTackleSpeed = 3f;

	public event System.Action<RivalController> playerGrazed;
	public event System.EventHandler slideTackle;
	public event System.EventHandler slideTackleEnded;

	protected override void Start () {
		base.Start();

		faceExpressionManager.SetConfident();
	}

	/// <summary>
	/// Waits frame by frame until the ball has a parent, then takes that parent's PlayerController
	/// as the target and homes in on its ball at the rival's own height, so the rival never tilts
	/// up or down.
	/// </summary>
	IEnumerator Chase()
	{
		isChasing = true;

		Ball ball = GameObject.FindWithTag("Ball").GetComponent<Ball>();

		while(ball.cachedTransform.parent == null)
		{
			yield return null;
		}

		PlayerController target = ball.cachedTransform.parent.GetComponent<PlayerController>();
		pathFollower.Pause();
		pathFollower.StartCoroutine("SetRunSpeed", chaseSpeed);
		ActivateRunAnimation();

		// Runs until the target no longer holds a ball; when close enough, it waits for the whole
		// slide tackle to finish before chasing again.
		while(target.ball != null)
		{
			Vector3 targetPosition = target.ball.cachedTransform.position;
			targetPosition.y = cachedTransform.position.y;

			cachedTransform.position = Vector3.MoveTowards(cachedTransform.position, targetPosition, chaseSpeed * Time.deltaTime);
			cachedTransform.rotation = Quaternion.RotateTowards(cachedTransform.rotation, 
			                                                    Quaternion.LookRotation(targetPosition - cachedTransform.position), 
			                                                    pathFollower.rotationSpeed * Time.deltaTime);

			if((targetPosition - cachedTransform.position).sqrMagnitude < sqrMagnitudeForSlideTackle)
			{
				yield return StartCoroutine(SlideTackle(target.ball));
			}

			yield return null;
		}
		DeactivateRunAnimation();
		isChasing = false;
	}

	/// <summary>
	/// Slides to the ball's position flattened to the rival's height. Lerp clamps its factor, so
	/// when i passes 1 on the last frame the rival still lands exactly on the target. The ended
	/// event fires half a second after arrival.
	/// </summary>
	IEnumerator SlideTackle(Ball ball)
	{
		OnSlideTackle();

		faceExpressionManager.SetFurious();
		SoundManager.instance.PlaySlideTackleSound();
		pathFollower.Pause();
		animator.SetTrigger("SlideTackle");

		Vector3 targetPosition = new Vector3(ball.cachedTransform.position.x, 
		                                     cachedTransform.position.y, 
		                                     ball.cachedTransform.position.z);

		Vector3 startPosition = cachedTransform.position;

		float i = 0f;
		while(i < 1f)
		{
			i += Time.deltaTime * slideTackleSpeed;
			cachedTransform.position = Vector3.Lerp(startPosition, targetPosition, i); 

			yield return null;
		}
		yield return new WaitForSeconds(.5f);
		OnSlidedTackleEnded();
	}

	protected virtual void OnSlideTackle() {
		if (slideTackle != null) {
			slideTackle(this, System.EventArgs.Empty);
		}
	}
	
	protected virtual void OnSlidedTackleEnded() {
		if (slideTackleEnded != null) {
			slideTackleEnded(this, System.EventArgs.Empty);
		}
	}

	/// <summary>
	/// Each subscription here has a matching removal in OnDisable; adding one without the other
	/// would leave handlers on the triggers after this rival is disabled.
	/// </summary>
	protected void OnEnable () {
		if(chaseObjects != null)
		{
			foreach(ActionTrigger trigger in chaseObjects)
			{
				if(trigger != null)
				{
					trigger.actionAccomplished += EnableChase;
				}
			}
		}

		if(triggerObjects != null)
		{
			foreach(ActionTrigger trigger in triggerObjects)
			{
				if(trigger != null)
				{
					trigger.actionAccomplished += ActivateRunTriggerPath;
				}
			}
		}
	}

	protected override void OnDisable()
	{
		base.OnDisable();

		if(chaseObjects != null)
		{
			foreach(ActionTrigger trigger in chaseObjects)
			{
				if(trigger != null)
				{
					trigger.actionAccomplished -= EnableChase;
				}
			}
		}
		
		if(triggerObjects != null)
		{
			foreach(ActionTrigger trigger in triggerObjects)
			{
				if(trigger != null)
				{
					trigger.actionAccomplished -= ActivateRunTriggerPath;
				}
			}
		}
	}

	/// <summary>
	/// While running, the rival follows the ball with its head only; DeactivateRunAnimation returns
	/// it to global looking.
	/// </summary>
	protected override void ActivateRunAnimation()
	{
		base.ActivateRunAnimation();
		lookAtBall.CanLookWithHead = true;
	}

	protected override void DeactivateRunAnimation()
	{
		base.DeactivateRunAnimation();
		lookAtBall.CanLookGlobally = true;
	}

	void ActivateRunTriggerPath()
	{
		if(pathContainer.triggerPath != null && !isChasing)
		{
			pathFollower.path = pathContainer.triggerPath;
		}
	}

	/// <summary>
	/// Stops a running chase by name before starting a new one, so a second trigger restarts the
	/// chase instead of running two. Names are needed because StopCoroutine by name only stops
	/// coroutines that were started by name.
	/// </summary>
	void EnableChase()
	{
		if(isChasing)
		{
			StopCoroutine("Chase");
		}

		StartCoroutine("Chase");
	}

	/// <summary>
	/// A ball hitting the rival is stolen during a chase; otherwise it is stopped dead and the game
	/// ends. A ball carrier hitting the rival is ragdolled and the game ends; if no chase was
	/// running, the rival first turns toward the ball and starts a slide tackle.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Ball")
		{
			if(isChasing)
			{
				StealBall(col.gameObject.GetComponent<Ball>());
			}
			else
			{
				col.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
				GameManager.instance.GameOver();
			}
		}

		if(col.gameObject.tag == "Player" && col.gameObject.GetComponent<PlayerController>().ball != null)
		{
			if(!isChasing)
			{
				Ball ball = col.gameObject.GetComponent<PlayerController>().ball;
				DeactivateRunAnimation();
				cachedTransform.forward = (new Vector3(ball.cachedTransform.position.x, cachedTransform.position.y, ball.cachedTransform.position.z) - cachedTransform.position).normalized;
				StartCoroutine("SlideTackle", ball);

			}
			col.gameObject.GetComponent<PlayerController>().ActivateRagdoll();

			// Zeroes the rival's velocity every 0.05 seconds so the collision does not push it
			// away; this loop never ends by itself.
			StartCoroutine(CheckImpactSpeed());
			GameManager.instance.GameOver();
			// The tongue face appears one second after the game-over call.
			Invoke("SetTongueFace", 1f);
		}
	}

	void SetTongueFace()
	{
		faceExpressionManager.SetTongue();
	}
	
	/// <summary>
	/// If a chase was still in progress when components are reactivated, the run animation is
	/// restored.
	/// </summary>
	public override void ActivateComponents()
	{
		base.ActivateComponents();
		
		if(isChasing)
		{
			ActivateRunAnimation();
		}
	}
	
	/// <summary>
	/// Frees the ball from its carrier and hands it to physics as a non-colliding trigger. It kicks
	/// the ball with an impulse of 20 along forward plus up, then ends the game.
	/// </summary>
	void StealBall(Ball ball)
	{
		ball.cachedTransform.parent = null;
		ball.cachedRigidbody.isKinematic = false;
		ball.cachedCollider.isTrigger = true;

		ball.cachedRigidbody.AddForce((cachedTransform.forward + Vector3.up) * 20, ForceMode.Impulse);
		ball.cachedRigidbody.detectCollisions = false;
		GameManager.instance.GameOver();
	}

	/// <summary>
	/// Reports a graze when a ball trigger leaves the rival's collider while the game is running
	/// and the trigger's parent rigidbody is non-kinematic. The Grazed animation is not triggered
	/// while the slide-tackle state is playing.
	/// </summary>
	void OnTriggerExit(Collider col)
	{
		if(col.tag == "BallTrigger" && !GameManager.instance.isGameOver && !col.transform.parent.GetComponent<Rigidbody>().isKinematic)
		{
			OnPlayerGrazed();
			if(!animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.SlideTackle"))
			{
				animator.SetTrigger("Grazed");
			}
		}
	}

	protected virtual void OnPlayerGrazed() {
		if (playerGrazed != null) {
			playerGrazed(this);
		}
	}

	/// <summary>
	/// On game over the rival celebrates; the animator check avoids setting a trigger on an
	/// inactive animator.
	/// </summary>
	protected override void PerformGameOverActions()
	{
		base.PerformGameOverActions();

		StopCoroutine("Chase");
		faceExpressionManager.SetHappy();
		if(animator.isActiveAndEnabled)
		{
			animator.SetTrigger("Win");
		}
	}

	protected IEnumerator CheckImpactSpeed()
	{
		while(true)
		{
			if(cachedRigidbody.velocity != Vector3.zero)
			{
				cachedRigidbody.velocity = Vector3.zero;
			}
			yield return new WaitForSeconds(.05f);
		}
	}

	/// <summary>
	/// The reverse of the game-over case: the rival looks sad and plays its Lose animation.
	/// </summary>
	protected override void PerformWinActions()
	{
		base.PerformWinActions();

		StopCoroutine("Chase");
		faceExpressionManager.SetSad();
		if(animator.isActiveAndEnabled)
		{
			animator.SetTrigger("Lose");
		}
	}
	/// <summary>
	/// Assigns the rival animator controller held by PlayerManager.
	/// </summary>
	protected override void SetAnimatorController ()
	{
		animator.runtimeAnimatorController = PlayerManager.instance.rivalAnimatorController;
	}
}
