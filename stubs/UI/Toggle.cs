// Stand-in for the Unity engine's Toggle (UnityEngine.UI), written for this project's scripts; not Unity's code.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Toggle : Behaviour
    {
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool isOnValue = true;

        // A change raises onValueChanged.
        public bool isOn
        {
            get { return isOnValue; }
            set
            {
                if (isOnValue == value)
                {
                    return;
                }
                isOnValue = value;
                onValueChanged.Invoke(value);
            }
        }

        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }
    }
}
