// Stand-in for the Google Play Games plugin's Logger (GooglePlayGames.OurUtils), written for this project's scripts; not the plugin's code.
namespace GooglePlayGames.OurUtils
{
    public static class Logger
    {
        /// <summary>A warning, written to the engine's log (UnityEngine.Debug).</summary>
        public static void w(string msg)
        {
            UnityEngine.Debug.Log("[Play Games] WARNING: " + msg);
        }
    }
}
