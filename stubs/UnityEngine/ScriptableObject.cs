// Stand-in for the Unity engine's ScriptableObject and StateMachineBehaviour: the animator state callbacks
// that state scripts override (the Animator stand-in calls them). Written from the scripts' uses.
namespace UnityEngine
{
	public class ScriptableObject : Object { }

	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash) { }
	}
}
