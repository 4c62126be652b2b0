// Stand-in for UNet's NetworkManager (UnityEngine.Networking), written for this project's scripts; not Unity's code.
// One process: the host is started here, no remote client ever connects.
using System.Collections.Generic;
using UnityEngine.Networking.Match;

namespace UnityEngine.Networking
{
    public class NetworkManager : MonoBehaviour
    {
        public static NetworkManager singleton;

        public NetworkMatch matchMaker;
        public string matchName = "default";
        public uint matchSize = 4;

        static NetworkManager()
        {
            EngineHost.ResetHooks.Add(() => singleton = null);
        }

        // The manager lives across scenes; a second one (a scene loaded again) gives way to the first.
        void Awake()
        {
            if (singleton != null && singleton != this)
            {
                Debug.Log("A NetworkManager already exists: the duplicate is destroyed");
                gameObject.SetActive(false);
                Destroy(gameObject);
                return;
            }
            singleton = this;
            DontDestroyOnLoad(gameObject);
        }

        public void StartHost()
        {
            if (NetworkServer.active)
            {
                return;
            }
            NetworkServer.Listen();
            OnHostStarted();
        }

        // What the manager adds for the host's own connection once the host runs.
        internal virtual void OnHostStarted()
        {
        }

        public void StopHost()
        {
            NetworkServer.Shutdown();
        }

        // The one process has no client of a remote host to stop.
        public void StopClient()
        {
        }

        public void StartMatchMaker()
        {
            matchMaker = GetComponent<NetworkMatch>();
            if (matchMaker == null)
            {
                matchMaker = gameObject.AddComponent<NetworkMatch>();
            }
        }

        // A created match is hosted here.
        public virtual void OnMatchCreate(bool success, string extendedInfo, MatchInfo matchInfo)
        {
            if (success)
            {
                StartHost();
            }
        }

        public virtual void OnMatchList(bool success, string extendedInfo, List<MatchInfoSnapshot> matchList)
        {
        }

        // A joined match would be played as the client of a remote host, which cannot be had here.
        public virtual void OnMatchJoined(bool success, string extendedInfo, MatchInfo matchInfo)
        {
        }

        public virtual void OnServerDisconnect(NetworkConnection conn)
        {
            NetworkServer.DestroyPlayersForConnection(conn);
        }

        public virtual void OnClientDisconnect(NetworkConnection conn)
        {
            StopClient();
        }

        public virtual void OnClientSceneChanged(NetworkConnection conn)
        {
            conn.isReady = true;
        }
    }
}
