/*
 * In online matches, disables both cameras on player objects that are not the local player, doing
 * so at most once per object. Offline, or on the local player, the cameras are left as they are.
 */
using UnityEngine;
using UnityEngine.Networking;

public class cameraController : NetworkBehaviour {
    public Camera mainCamera;
    public Camera movementCamera;

    private bool onlyOnce = true;

    public NetworkLobbyManager networkLobbyManager;
    public bool isOnlineMatch;

	// Use this for initialization
	void Start () {
        // The network manager is read as a createGame to get isOnlineMatch. The flag is read once
        // here and not refreshed.
        networkLobbyManager = NetworkManager.singleton as NetworkLobbyManager;
        createGame networkLobbyManagerTest = networkLobbyManager as createGame;
        isOnlineMatch = networkLobbyManagerTest.isOnlineMatch;
    }

    // Update is called once per frame
    void Update () {
        // onlyOnce stops the cameras being disabled again, so anything that re-enables them later
        // is not overridden.
        if (onlyOnce && !isLocalPlayer && mainCamera.enabled == true && isOnlineMatch)
        {
            mainCamera.enabled = false;
            movementCamera.enabled = false;
            onlyOnce = false;
        }
	}
}
