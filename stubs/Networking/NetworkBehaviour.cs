// Stand-in for UNet's NetworkBehaviour (UnityEngine.Networking), written for this project's scripts; not Unity's code.
// One process plays the host: every object belongs to the host while a host runs.

namespace UnityEngine.Networking
{
    public class NetworkBehaviour : MonoBehaviour
    {
        // The host's objects are server objects.
        public bool isServer
        {
            get { return NetworkServer.active; }
        }

        // Objects spawned with client authority or added as a connection's player, and their children.
        public bool hasAuthority
        {
            get { return NetworkServer.OwnerOf(gameObject) != null; }
        }

        public bool isLocalPlayer
        {
            get { return NetworkServer.IsPlayer(gameObject); }
        }

        // The connection that owns the object; without an owner the host's own connection.
        public NetworkConnection connectionToClient
        {
            get
            {
                NetworkConnection owner = NetworkServer.OwnerOf(gameObject);
                return owner != null ? owner : NetworkServer.localConnection;
            }
        }

        // The base behaviour has no synced state of its own: nothing is written and nothing changed.
        public virtual bool OnSerialize(NetworkWriter writer, bool initialState)
        {
            return false;
        }

        public virtual void OnDeserialize(NetworkReader reader, bool initialState)
        {
        }
    }
}
