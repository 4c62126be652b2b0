/*
 * Lobby player that survives scene loads and reports the local player ready from Start. Each frame
 * it removes its own component once the createGame component on the network manager singleton
 * reports that the match is not online.
 */
using UnityEngine;
using UnityEngine.Networking;

public class lobbyPlayerController : NetworkLobbyPlayer {

    void Start()
    {
        DontDestroyOnLoad(this);
        if (isLocalPlayer == true)
        {
            SendReadyToBeginMessage();
        }
    }

    // Update is called once per frame
    void Update () {
        if (NetworkManager.singleton != null)
        {
            if(NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch == false)
            {
                print("attempting removal");
                // Passing this destroys only this component, not its GameObject.
                Destroy(this);
            }
        }
	}

    void UNetVersion()
    {

    }

    public override bool OnSerialize(NetworkWriter writer, bool forceAll)
    {
        return base.OnSerialize(writer, forceAll);
    }

    public override void OnDeserialize(NetworkReader reader, bool initialState)
    {
        base.OnDeserialize(reader, initialState);
    }
}
