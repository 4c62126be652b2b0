// Stand-in for the Unity engine's Animator (UnityEngine), written for this project's scripts; not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public float speed = 1f;
        [System.NonSerialized] string state = "";
        [System.NonSerialized] readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        // The state the last trigger asked for.
        public void SetTrigger(string name)
        {
            state = name;
        }

        // A trigger is taken at once here, so there is none pending to reset.
        public void ResetTrigger(string name)
        {
        }

        // Triggers are taken at once, so the animator is never between two states.
        public bool IsInTransition(int layerIndex)
        {
            return false;
        }

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(state);
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        internal AnimatorStateInfo(string state)
        {
            this.state = state;
        }

        public bool IsTag(string tag)
        {
            return state == tag;
        }
    }
}
