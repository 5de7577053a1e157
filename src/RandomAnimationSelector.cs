/*
 * When its state machine is entered on an active Animator, writes a random integer from 0 to
 * animationCount - 1 (the max is exclusive, so 3 gives 0, 1 or 2) into the named parameter.
 */
using UnityEngine;

public class RandomAnimationSelector : StateMachineBehaviour {
    public string animationParamName;
    public int animationCount;

    public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash) {
        if (animator.isActiveAndEnabled) {
            animator.SetInteger(animationParamName, Random.Range(0, animationCount));
        }
    }
}
