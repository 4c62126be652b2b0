// Stand-in for the Unity engine's Behaviour (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;

        public bool isActiveAndEnabled
        {
            get { return enabled && gameObject != null && gameObject.activeInHierarchy; }
        }
    }
}
