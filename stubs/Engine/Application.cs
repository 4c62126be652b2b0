// Stand-in for the Unity engine's Application and NetworkReachability (UnityEngine), written for this project's scripts; not Unity's code.
using System;
using System.IO;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public static class Application
    {
        // A test may switch the network device off to reach the game's no-internet branch.
        public static bool networkDeviceOff;

        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(Path.GetTempPath(), "game-data");
                }
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        // Reachable when the machine has an up network interface other than loopback.
        public static NetworkReachability internetReachability
        {
            get
            {
                if (networkDeviceOff)
                {
                    return NetworkReachability.NotReachable;
                }
                try
                {
                    foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                        {
                            return NetworkReachability.ReachableViaLocalAreaNetwork;
                        }
                    }
                }
                catch (NetworkInformationException)
                {
                }
                return NetworkReachability.NotReachable;
            }
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }
}
