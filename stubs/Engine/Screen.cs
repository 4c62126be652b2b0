// Stand-in for the Unity engine's Screen (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; internal set; } = 1920;
        public static int height { get; internal set; } = 1080;
    }
}
