// Stand-in for the engine's Animator, written from the scripts' calls: no animation plays; the parameters,
// the triggers fired in order and the look-at target are kept so the host and tests can read them. The
// current state is the last trigger; behaviours the host puts on the controller's states hear them entered and left.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public static event Action<Animator, string> triggerFired;
        public RuntimeAnimatorController runtimeAnimatorController;
        public bool applyRootMotion;
        public List<string> firedTriggers { get; } = new List<string>();
        public Dictionary<string, object> parameters { get; } = new Dictionary<string, object>();
        public Vector3 lookAtPosition;
        public float lookAtWeight, lookAtBodyWeight;
        public string state { get; private set; }

        public void SetTrigger(string name)
        {
            firedTriggers.Add(name);
            var behaviours = runtimeAnimatorController == null ? null : runtimeAnimatorController.behaviours;
            if (state != null && behaviours != null && behaviours.TryGetValue(state, out var old)) old.OnStateExit(this, GetCurrentAnimatorStateInfo(0), 0);
            state = name;
            if (behaviours != null && behaviours.TryGetValue(name, out var b))
            {
                b.OnStateMachineEnter(this, name.GetHashCode());
                b.OnStateEnter(this, GetCurrentAnimatorStateInfo(0), 0);
            }
            triggerFired?.Invoke(this, name);
        }

        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public void SetLookAtPosition(Vector3 position) { lookAtPosition = position; }
        public void SetLookAtWeight(float weight, float bodyWeight) { lookAtWeight = weight; lookAtBodyWeight = bodyWeight; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo("Base Layer." + state); }
    }

    public struct AnimatorStateInfo
    {
        readonly string path;
        public AnimatorStateInfo(string fullPath) { path = fullPath; }
        public bool IsName(string name) { return name == path; }
    }

    public class RuntimeAnimatorController : Object
    {
        // State name (a trigger) -> the StateMachineBehaviour on that state, set by the host.
        public Dictionary<string, StateMachineBehaviour> behaviours = new Dictionary<string, StateMachineBehaviour>();
    }
}
