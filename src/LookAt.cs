using UnityEngine;

/// <summary>
/// Sits beside the player model's Animator and turns the model's look toward the target in the IK
/// pass: with the whole body when looking globally, with the head alone when looking with the head
/// (e.g. while running), not at all once the looks are disabled. The weights change gradually.
/// </summary>
public class LookAt : MonoBehaviour
{
    public Transform target;

    /// <summary>
    /// Look weight gained or lost per second.
    /// </summary>
    private float lookWeightSpeed = 3f;

    private Animator animator;
    private float lookWeight;
    private float bodyWeight;
    private bool canLookGlobally;
    private bool canLookWithHead;

    /// <summary>
    /// Setting it true stops looking with the head alone.
    /// </summary>
    public bool CanLookGlobally
    {
        get
        {
            return canLookGlobally;
        }
        set
        {
            canLookGlobally = value;
            if (value)
                canLookWithHead = false;
        }
    }

    /// <summary>
    /// Setting it true stops the body from turning with the look.
    /// </summary>
    public bool CanLookWithHead
    {
        get
        {
            return canLookWithHead;
        }
        set
        {
            canLookWithHead = value;
            if (value)
                canLookGlobally = false;
        }
    }

    void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void DisableLooks()
    {
        canLookGlobally = false;
        canLookWithHead = false;
    }

    void OnAnimatorIK(int layerIndex)
    {
        if (target == null)
            return;

        float targetLookWeight = (canLookGlobally || canLookWithHead) ? 1f : 0f;
        float targetBodyWeight = canLookGlobally ? 1f : 0f;
        lookWeight = Mathf.MoveTowards(lookWeight, targetLookWeight, lookWeightSpeed * Time.deltaTime);
        bodyWeight = Mathf.MoveTowards(bodyWeight, targetBodyWeight, lookWeightSpeed * Time.deltaTime);

        animator.SetLookAtPosition(target.position);
        animator.SetLookAtWeight(lookWeight, bodyWeight);
    }
}
