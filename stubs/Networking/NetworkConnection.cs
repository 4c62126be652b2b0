// Stand-in for UNet's NetworkConnection (UnityEngine.Networking), written for this project's scripts; not Unity's code.
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public class NetworkConnection
    {
        // Ready once the connection has a loaded scene to receive objects in.
        public bool isReady;

        // The objects added as this connection's players.
        internal readonly List<GameObject> players = new List<GameObject>();
    }
}
