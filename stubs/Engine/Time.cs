// Stand-in for the Unity engine's Time (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }
}
