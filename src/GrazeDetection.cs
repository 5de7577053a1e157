/*
 * While this animator state runs, LookAt looking is disabled and root motion moves the object;
 * leaving the state turns root motion off and re-enables global looking.
 */
using UnityEngine;

public class GrazeDetection : StateMachineBehaviour
{
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.GetComponent<LookAt>().DisableLooks();
        animator.applyRootMotion = true;
    }


    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.applyRootMotion = false;
        // Needs a LookAt on the animator's GameObject, since GetComponent otherwise returns null.
        animator.GetComponent<LookAt>().CanLookGlobally = true;
    }
}
