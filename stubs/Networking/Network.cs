// Stand-in for the Unity engine's legacy networking class Network (UnityEngine), written for this project's scripts;
// not Unity's code. The legacy networking never runs here, so there is nothing to disconnect.

namespace UnityEngine
{
    public static class Network
    {
        public static void Disconnect()
        {
        }
    }
}
