/*
 * Turns the character's head toward an impact point through animator IK. ProcessImpactReaction
 * stores the point, disables LookAt and makes the look weight rise, and StopImpactReaction
 * reverses the rate. When the weight reaches 0 the reaction ends and LookAt is re-enabled.
 */
using UnityEngine;

public class PlayerImpact : MonoBehaviour
{
    private float lookWeightSpeed = 10f;

    private Animator animator;
    public Transform target;

    private float lookWeight;
    private Vector3 targetPosition;
    private bool processingReaction;


	void Start ()
	{
        animator = GetComponent<Animator>();
	}

    private void OnAnimatorIK(int layerIndex)
    {
        if (processingReaction)
        {
            // The weight moves ten per second up or down by the sign of lookWeightSpeed, so a full
            // fade takes 0.1 seconds; clamping keeps it within 0 to 1.
            lookWeight = Mathf.Clamp01(lookWeight + Time.deltaTime * lookWeightSpeed);

            animator.SetLookAtPosition(targetPosition);
            animator.SetLookAtWeight(lookWeight, lookWeight);

            if (lookWeight <= 0)
            {
                processingReaction = false;
                GetComponent<LookAt>().enabled = true;
            }
        }
    }

    public void ProcessImpactReaction(Vector3 targetPosition)
    {
        this.targetPosition = targetPosition;
        processingReaction = true;

        // Abs makes the weight rise again even after StopImpactReaction negated the rate.
        lookWeightSpeed = Mathf.Abs(lookWeightSpeed);

        GetComponent<LookAt>().enabled = false;
    }

    public void StopImpactReaction()
    {
        lookWeightSpeed = -lookWeightSpeed;
    }
}
