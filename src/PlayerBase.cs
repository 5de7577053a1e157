/*
 * Base for player characters. Awake replaces the "TikiPlayer" child with a common or fat model
 * prefab, caches components and points the look-at helper at the object tagged Ball. Start hooks
 * win, game-over and path-follower events to drive the animator's Run flag and places the model;
 * OnDisable removes those hooks. Subclasses supply the animator controller and can extend
 * activation, animation and end-of-game actions.
 */
using UnityEngine;

public abstract class PlayerBase : MonoBehaviour {
    protected LookAt lookAtBall;
    protected PathFollower pathFollower;
    protected PathContainer pathContainer;
    protected Animator animator;
    protected Rigidbody cachedRigidbody;
    protected FaceExpressionManager faceExpressionManager;
    public ModelType mesh;
    protected abstract void SetAnimatorController();

    private GameObject tikiObject;

    public enum ModelType { common, fat };

    public Transform cachedTransform { get; set; }

    protected virtual void Awake()
    {
        cachedRigidbody = GetComponent<Rigidbody>();
        cachedTransform = transform;
        pathContainer = GetComponent<PathContainer>();
        pathFollower = GetComponent<PathFollower>();
        faceExpressionManager = GetComponent<FaceExpressionManager>();
        GameObject playerPrefab;
        // Any value other than common gives the fat model.
        switch (mesh)
        {
            case ModelType.common: playerPrefab = PlayerManager.instance.commonPlayerPrefab;
                break;
            default: playerPrefab = PlayerManager.instance.fatPlayerPrefab;
                break;
        }
        // DestroyImmediate removes the old child right away, so GetComponentInChildren below finds
        // the new model's Animator and LookAt instead of the old ones.
        DestroyImmediate(cachedTransform.Find("TikiPlayer").gameObject);
        Transform tikiTransfrom = Instantiate(playerPrefab).transform;        
        tikiTransfrom.name = "TikiPlayer";
        tikiTransfrom.parent = cachedTransform;
        tikiObject = tikiTransfrom.gameObject;
        animator = GetComponentInChildren<Animator>();
        lookAtBall = GetComponentInChildren<LookAt>();
        lookAtBall.target = GameObject.FindWithTag("Ball").transform;
        lookAtBall.CanLookGlobally = true;
        // Called last, so an override can rely on animator already being set.
        SetAnimatorController();
    }

    protected virtual void Start()
    {
        GameManager.instance.win += PerformWinActions;
        GameManager.instance.gameOver += PerformGameOverActions;
        if (pathFollower != null)
        {
            pathFollower.pathStarted += ActivateRunAnimation;
            pathFollower.pathResumed += ActivateRunAnimation;
            pathFollower.pathPaused += DeactivateRunAnimation;
            // The follower gets the container's regular path only when one exists; otherwise its
            // path is left unchanged.
            if (pathContainer.regularPath != null)
                pathFollower.path = pathContainer.regularPath;
        }
        // Puts the model 0.8 units below the player's origin with no local rotation.
        tikiObject.transform.localPosition = new Vector3(0, -0.8f, 0);
        tikiObject.transform.localRotation = Quaternion.identity;
    }

    protected virtual void OnDisable()
    {
        GameManager.instance.win -= PerformWinActions;
        GameManager.instance.gameOver -= PerformGameOverActions;
        if (pathFollower != null)
        {
            pathFollower.pathStarted -= ActivateRunAnimation;
            pathFollower.pathResumed -= ActivateRunAnimation;
            pathFollower.pathPaused -= DeactivateRunAnimation;
        }
    }

    public virtual void ActivateComponents()
    {
        cachedRigidbody.detectCollisions = true;
        tikiObject.SetActive(true);

        // The run animation restarts only if the follower is not paused.
        if (pathFollower != null && !pathFollower.isPaused)
            ActivateRunAnimation();
    }

    public virtual void DeactivateComponents()
    {
        cachedRigidbody.detectCollisions = false;
        tikiObject.SetActive(false);
    }

    protected virtual void ActivateRunAnimation()
    {
        // The Run flag isn't set while the Animator is inactive, e.g. after DeactivateComponents
        // has hidden the model.
        if (animator.isActiveAndEnabled)
            animator.SetBool("Run", true);
    }

    protected virtual void DeactivateRunAnimation()
    {
        if (animator.isActiveAndEnabled)
            animator.SetBool("Run", false);
    }

    protected void EnableCollisions()
    {
        // Freezes X and Z position and leaves Y position and all rotations free.
        cachedRigidbody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
    }

    protected void DisableCollisions()
    {
        // Locks every position and rotation axis.
        cachedRigidbody.constraints = RigidbodyConstraints.FreezeAll;
    }

    void OnCollisionExit(Collision col)
    {
        // Velocity is zeroed whenever a contact ends, so the body doesn't keep moving after an
        // impact.
        cachedRigidbody.velocity = Vector3.zero;
    }

    /// <summary>
    /// Win and game over both stop looking at the ball, relax the constraints and pause path
    /// following.
    /// </summary>
    protected virtual void PerformGameOverActions()
    {
        lookAtBall.enabled = false;
        EnableCollisions();
        pathFollower.Pause();
    }

    protected virtual void PerformWinActions()
    {
        lookAtBall.enabled = false;
        EnableCollisions();
        pathFollower.Pause();
    }
}
