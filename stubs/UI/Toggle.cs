// Stand-in for the Unity engine's Toggle (UnityEngine.UI), written for this project's scripts; not Unity's code.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Toggle : Behaviour
    {
        public ToggleEvent onValueChanged = new ToggleEvent();
        [SerializeField] bool m_IsOn = true;

        // A change raises onValueChanged.
        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value)
                {
                    return;
                }
                m_IsOn = value;
                onValueChanged.Invoke(value);
            }
        }

        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }
    }
}
