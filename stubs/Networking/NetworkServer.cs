// Stand-in for UNet's NetworkServer (UnityEngine.Networking), written for this project's scripts; not Unity's code.
// The host runs in this one process and its own connection is the only one.
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public static class NetworkServer
    {
        static bool isActive;
        static NetworkConnection local;
        static readonly Dictionary<GameObject, NetworkConnection> owners = new Dictionary<GameObject, NetworkConnection>(ReferenceEqualityComparer.Instance);

        static NetworkServer()
        {
            EngineHost.ResetHooks.Add(Shutdown);
        }

        public static bool active
        {
            get { return isActive; }
        }

        // The host's own connection (its local client); null while no host runs.
        public static NetworkConnection localConnection
        {
            get { return local; }
        }

        internal static void Listen()
        {
            if (isActive)
            {
                return;
            }
            isActive = true;
            local = new NetworkConnection();
            // The host's client is in the scene that is loaded now.
            local.isReady = true;
        }

        internal static void Shutdown()
        {
            isActive = false;
            local = null;
            owners.Clear();
        }

        // Nothing to send to other machines: the object only has to exist on the host.
        public static bool Spawn(GameObject obj)
        {
            if (!isActive)
            {
                Debug.Log("Spawn for " + obj + ": NetworkServer is not active");
                return false;
            }
            return true;
        }

        public static bool SpawnWithClientAuthority(GameObject obj, NetworkConnection conn)
        {
            if (!isActive || conn == null || obj == null)
            {
                Debug.Log("SpawnWithClientAuthority for " + obj + " failed: no host or no connection");
                return false;
            }
            owners[obj] = conn;
            return true;
        }

        public static bool AddPlayerForConnection(NetworkConnection conn, GameObject player, short playerControllerId)
        {
            if (!isActive || conn == null || player == null)
            {
                Debug.Log("AddPlayerForConnection for " + player + " failed: no host or no connection");
                return false;
            }
            owners[player] = conn;
            conn.players.Add(player);
            return true;
        }

        internal static void DestroyPlayersForConnection(NetworkConnection conn)
        {
            foreach (GameObject player in conn.players)
            {
                owners.Remove(player);
                Object.Destroy(player);
            }
            conn.players.Clear();
        }

        // The owner of the object or of the nearest parent that has one.
        internal static NetworkConnection OwnerOf(GameObject obj)
        {
            for (Transform t = obj.transform; t != null; t = t.parent)
            {
                NetworkConnection conn;
                if (owners.TryGetValue(t.gameObject, out conn))
                {
                    return conn;
                }
            }
            return null;
        }

        internal static bool IsPlayer(GameObject obj)
        {
            for (Transform t = obj.transform; t != null; t = t.parent)
            {
                NetworkConnection conn;
                if (owners.TryGetValue(t.gameObject, out conn))
                {
                    return conn.players.Contains(t.gameObject);
                }
            }
            return false;
        }
    }
}
