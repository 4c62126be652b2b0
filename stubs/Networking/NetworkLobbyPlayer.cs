// Stand-in for UNet's NetworkLobbyPlayer (UnityEngine.Networking), written for this project's scripts; not Unity's code.

namespace UnityEngine.Networking
{
    public class NetworkLobbyPlayer : NetworkBehaviour
    {
        public bool readyToBegin;

        // The host is this process, so the message arrives at once.
        public void SendReadyToBeginMessage()
        {
            readyToBegin = true;
        }
    }
}
