// Stand-in for the Unity engine's Debug (UnityEngine), written for this project's scripts; not Unity's code.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            EngineHost.Log.WriteLine(message);
        }
    }
}
