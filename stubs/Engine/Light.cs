// Stand-in for the Unity engine's Light (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public class Light : Behaviour
    {
        public float intensity = 1f;
    }
}
