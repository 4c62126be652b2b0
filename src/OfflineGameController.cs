using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

/// <summary>
/// Sits on the network manager's object (tag GameController). createGame enables it for an offline
/// match; when MainGame loads it runs the match as a local host, because Spawner.TrySpawn needs
/// isServer and connectionToClient.isReady, and creates the player's object and the bot's object
/// for the host's connection.
/// </summary>
public class OfflineGameController : MonoBehaviour
{
    public bool isOnlineMatch;

    // Spawner, PlayerEndGameController, musicController and cameraController
    public GameObject playerPrefab;
    // Spawner only; tagged botPlayer and turned 180 degrees here, so its Spawner plays the far side
    public GameObject botPrefab;

    void Awake()
    {
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (!enabled || isOnlineMatch || scene.name != "MainGame")
        {
            return;
        }

        NetworkManager.singleton.StartHost();

        GameObject player = Instantiate(playerPrefab);
        NetworkServer.AddPlayerForConnection(NetworkServer.localConnection, player, 0);

        GameObject bot = Instantiate(botPrefab, Vector3.zero, Quaternion.Euler(0, 180, 0));
        bot.tag = "botPlayer";
        NetworkServer.AddPlayerForConnection(NetworkServer.localConnection, bot, 1);
    }
}
