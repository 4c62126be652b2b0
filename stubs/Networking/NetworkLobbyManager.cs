// Stand-in for UNet's NetworkLobbyManager (UnityEngine.Networking), written for this project's scripts; not Unity's code.
using UnityEngine.SceneManagement;

namespace UnityEngine.Networking
{
    public class NetworkLobbyManager : NetworkManager
    {
        public string lobbyScene = "";
        public NetworkLobbyPlayer lobbyPlayerPrefab;

        // A host started in the lobby scene gets a lobby player for its own connection.
        internal override void OnHostStarted()
        {
            if (lobbyPlayerPrefab != null && SceneManager.GetActiveScene().name == lobbyScene)
            {
                GameObject lobbyPlayer = Instantiate(lobbyPlayerPrefab.gameObject);
                NetworkServer.AddPlayerForConnection(NetworkServer.localConnection, lobbyPlayer, 0);
            }
        }

        public virtual void OnLobbyServerSceneChanged(string sceneName)
        {
        }
    }
}
