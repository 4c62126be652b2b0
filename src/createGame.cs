/*
 * Moves the player from the "HunterMenu2" menu into a match. BeginSetup plays the camera and gate
 * transition and caches the offline controller. ContinueSetupInternetOn then hosts a match, joins
 * one, or goes offline. Each online path queues timed SwitchToOfflineMatch fallbacks, which do
 * nothing once "MainGame" is active. Disconnects during an unfinished match return to the menu.
 * Disconnects after matchOver park the connection in connA, and OnSceneChanged finishes them on
 * the next non-match scene load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.Impl;
using System;
using UnityEngine.AI;
using System.Linq;

public partial class createGame : NetworkLobbyManager
{

    public int eloDifferenceThreshold;
    public int eloScore;

    /// <summary>
    /// Measured in seconds and used in getAdjustedEloScore to decide whether the last purchase was
    /// recent.
    /// </summary>
    int timeSincePurchaseModifier = 10800;//3 hours.

    public bool isOnlineMatch;

    OfflineGameController offlineGameController;

    [SerializeField] Manager gameManager;
    [SerializeField] Camera menuCam;
    float cameraMoveProgress;
    float startingMenuOthoSize;
    GameObject gate;

    public bool isHost;
    public FadeInSceneController loadingScreenController;
    public bool isFadingOut;

    public MatchInfo matchHosted;

    void OnSceneChanged(Scene scene, LoadSceneMode mode)
    {

        if (scene.name == "MainGame")
        {
            // CancelInvoke drops every pending Invoke on this component, including queued
            // SwitchToOfflineMatch fallbacks and the camera loop.
            CancelInvoke();
        }
        else
        {
            StopHost();
            // connA is non-null only when a disconnect arrived after matchOver. The base
            // disconnect handling was held back then and runs here.
            if (connA != null)
            {
                if (isHost)
                {
                    base.OnServerDisconnect(connA);
                }
                else
                {
                    base.OnClientDisconnect(connA);
                }
            }


        }

        // Runs on every scene load, so the next SceneFadeOut can start again.
        isFadingOut = false;
        loadingScreenController.FinishingLoad();
    }

    /// <summary>
    /// Acts only in "MainGame" before matchOver. It shows the lost-connection prompt, destroys
    /// every UnitController object, stops hosting or the client, and loads the menu.
    /// </summary>
    public void OnDisconnect()
    {
        if (SceneManager.GetActiveScene().name == "MainGame")
        {
            

            if (!matchOver)
            {
                Manager.instance.internetRequiredText.text = TranslationText.ConnectionToOpponentLost();
                Manager.instance.retryingConnectionText.text = TranslationText.TapToContinue();
                Manager.instance.retryConnectButton.gameObject.SetActive(true);

                UnitController[] allMyUnits = FindObjectsOfType<UnitController>();
                for (int i = 0; i < allMyUnits.Length; i++)
                {
                    Destroy(allMyUnits[i].gameObject);
                    print("Destroyed a unit");
                }


                if (isHost)
                {
                    StopHost();
                }
                else
                {
                    StopClient();
                }


                SceneManager.LoadScene("HunterMenu2");

            }
        }
    }

    public bool matchOver;
    public NetworkConnection connA;
    public override void OnServerDisconnect(NetworkConnection conn)
    {
        Debug.Log("OnServerDisConnect");
        // OnDisconnect runs first. matchOver then decides whether base handling happens now or is
        // deferred through connA.
        OnDisconnect();
        if (!matchOver)
        {
            connA = null;
            base.OnServerDisconnect(conn);
        }
        else
        {
            connA = conn;
        }
        
        
    }

    public override void OnClientDisconnect(NetworkConnection conn)
    {
        Debug.Log("OnClientDisConnect");
        OnDisconnect();
        if (!matchOver)
        {
            connA = null;
            base.OnClientDisconnect(conn);
        }
        else
        {
            connA = conn;
        }
        
       
    }

    void Start()
    {
        isFadingOut = false;
        SceneManager.sceneLoaded += OnSceneChanged;

    }

    
    /// <summary>
    /// Example: a score of 120 with a purchase in the last three hours and no open chest slot gives
    /// 120 - 100 + 75 = 95. A score of 30 with a recent purchase gives -70, which is raised to the
    /// floor of 50.
    /// </summary>
    int getAdjustedEloScore()
    {
        int ourEloScore = Manager.instance.getScore();
        System.DateTime epochStart = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);

        // Compares the purchase timestamp with current Unix seconds minus 10800, so any purchase
        // later than three hours ago counts.
        if (Manager.instance.getPurchaseHistory().mostRecentPurchase > (int)(System.DateTime.UtcNow - epochStart).TotalSeconds - timeSincePurchaseModifier)//If within 3 hours
        {
            //We assume he paid, so let's make his elo lower to try and mix balance out the odds just a slight bit.
            ourEloScore -= 100;
        }

        bool ourChestsFull = true;
        for (int i = 0; i < Manager.instance.getGameChests().Length; i++)
        {
            // A slot whose chestType is empty or "0" counts as open. One open slot is enough to
            // skip the bonus.
            if (Manager.instance.getGameChests()[i].chestType == string.Empty || Manager.instance.getGameChests()[i].chestType == "0")
            {
                ourChestsFull = false;
                break;
            }
        }

        if (ourChestsFull)
        {
            ourEloScore += 75;
        }

        if (ourEloScore < 50)
        {
            ourEloScore = 50;
        }
        return ourEloScore;
    }

    
    /// <summary>
    /// Must run before ContinueSetupInternetOn, which uses offlineGameController as set here. It
    /// resets per-match state, starts the camera loop, raises the gate and fades out after 9
    /// seconds.
    /// </summary>
    public void BeginSetup()
    {
        connA = null;
        matchOver = false;
        Manager.instance.SortModifiedSpeed();
        loadingScreenController.gameObject.SetActive(true);
        Manager.instance.testInternetConnected(true);
        menuCam = Camera.main;
        cameraMoveProgress = 0;
        offlineGameController = GameObject.FindGameObjectWithTag("GameController").GetComponent<OfflineGameController>();
        // Cached here for RaiseGate and DestroyGate.
        gate = GameObject.FindGameObjectWithTag("gate");
        gate.SetActive(true);

        // Captured before the camera loop starts, so the size lerp has a fixed starting point.
        startingMenuOthoSize = menuCam.orthographicSize;

        CameraTransitionToGame();

        FindObjectOfType<FutureUnitsController>().MoveToBattle();

        RaiseGate();



        

        

        Invoke("SceneFadeOut", 9);
    }

    

    public void ContinueSetupInternetOn()
    {
        Camera.main.GetComponent<CameraMovement>().enabled = false;
        gameManager = Manager.instance;


        eloScore = getAdjustedEloScore();
        isOnlineMatch = true;

        Debug.Log("@ MMStart");
        StartMatchMaker();
        // Seeded from the current millisecond, so the seed is 0 to 999 and differs between calls.
        UnityEngine.Random.InitState(System.DateTime.UtcNow.Millisecond);
        // Both arguments are ints, so the roll is a whole number from 0 to 19. Unforced, half the
        // outcomes host and half join.
        float matchTypeRoll = UnityEngine.Random.Range(0, 20);

        

        // Forcing 20 selects offline. This happens when the score is at most 50, or when the first
        // three recent results sum to -3 or less, for example -1, -1, -1. The Count check keeps
        // GetRange(0,3) in bounds.
        if (Manager.instance.getScore() <= 50 || (Manager.instance.getRecentMatchHistory().Count > 2 && Manager.instance.getRecentMatchHistory().GetRange(0,3).Sum() <= -3))
        {
            matchTypeRoll = 20;
        }

        Debug.Log(matchTypeRoll);
        if (matchTypeRoll < 10)
        {
            isHost = true;

            MMCreateMatch();
        }
        else if (matchTypeRoll < 20)
        {
            isHost = false;

            MMListMatches();
        }
        else
        {
            isOnlineMatch = false;
        }

        // The offline controller runs only when no online match is being sought.
        offlineGameController.enabled = !isOnlineMatch;
        offlineGameController.isOnlineMatch = isOnlineMatch;

        if (!isOnlineMatch)
        {
            // StartOfflineMatch fades at once and loads "MainGame" two seconds later, about 7
            // seconds from now in all.
            Invoke("StartOfflineMatch", 5);
        }
    }

    /// <summary>
    /// Target of every fallback timer. Once "MainGame" is active, it returns without changing
    /// anything.
    /// </summary>
    public void SwitchToOfflineMatch()
    {
        if(SceneManager.GetActiveScene().name == "MainGame")
        {
            return;
        }
        isOnlineMatch = false;
        offlineGameController.enabled = !isOnlineMatch;
        offlineGameController.isOnlineMatch = isOnlineMatch;
        StartOfflineMatch();
    }

    public override void OnClientSceneChanged(NetworkConnection conn)
    {
        Debug.Log("OnClientSceneChanged");
        if (SceneManager.GetActiveScene().name == "HunterMenu2")
        {
            // Reaching the menu as a client also closes the legacy Network connection before base
            // handling.
            Network.Disconnect();
            
        }
        base.OnClientSceneChanged(conn);
    }


    void RaiseGate()
    {
        // A single push with the default force mode. DestroyGate hides the gate three seconds
        // later.
        gate.GetComponent<Rigidbody>().AddForce(new Vector3(0, 15, 0));


        Invoke("DestroyGate", 3);
    }

    void DestroyGate()
    {
        gate.SetActive(false);
    }

    /// <summary>
    /// This loop reschedules itself each frame through Invoke and stops only when the scene changes
    /// or menuCam is lost. cameraMoveProgress rises by 0.1 per second, so the position lerp finishes
    /// after about 10 seconds and the pitch lerp after about 8.3.
    /// </summary>
    void CameraTransitionToGame()
    {
        if (SceneManager.GetActiveScene().name == "HunterMenu2")
        {

            if (menuCam != null)
            {
                // Pitch runs from 30 to 75 at 1.2 times the progress, so it reaches 75 at progress
                // 0.83. z runs from -11.86 to 3 at full progress.
                menuCam.transform.rotation = Quaternion.Euler(Mathf.Lerp(30, 75, cameraMoveProgress * 1.2f), menuCam.transform.eulerAngles.y, menuCam.transform.eulerAngles.z);
                menuCam.transform.position = new Vector3(menuCam.transform.position.x, menuCam.transform.position.y, Mathf.Lerp(-11.86f, 3, cameraMoveProgress));
                // Only a smaller starting size grows toward 4.55. A larger size is left unchanged.
                if (startingMenuOthoSize < 4.55f)
                {
                    menuCam.orthographicSize = Mathf.Lerp(startingMenuOthoSize, 4.55f, cameraMoveProgress);
                }

                cameraMoveProgress += .1f * Time.deltaTime;
                // Re-queues itself about one frame later. It stops when the menu scene ends,
                // menuCam is gone, or CancelInvoke runs.
                Invoke("CameraTransitionToGame", Time.deltaTime);
            }
        }
    }

    void StartOfflineMatch()
    {
        print("Startofflinematch scenefadeout");
        SceneFadeOut();
        
        Invoke("ChangeSceneToMainGame", 2);
    }

    void ChangeSceneToMainGame()
    {
        SceneManager.LoadScene("MainGame");
    }

    //server
    void MMCreateMatch()
    {
        // Advertises a public match with no password under the lobby's matchName and matchSize,
        // tagged with the adjusted elo.
        matchMaker.CreateMatch(matchName, matchSize, true, "", "", "", eloScore, 0, OnMatchCreate);
    }

    //client
    void MMListMatches()
    {
        // Asks for the first page of up to 10 public matches, passing the adjusted elo.
        matchMaker.ListMatches(0, 10, "", true, eloScore, 0, OnMatchList);
    }

    //client
    void MMJoinMatch(MatchInfoSnapshot match)
    {
        matchMaker.JoinMatch(match.networkId, "", "", "", eloScore, 0, OnMatchJoined);
    }

    //client
    public override void OnMatchList(bool success, string extendedInfo, System.Collections.Generic.List<MatchInfoSnapshot> matchList)
    {
        Debug.Log("@ OnMatchList");
        base.OnMatchList(success, extendedInfo, matchList);

        if (!success)
        {
            Debug.Log("List failed: " + extendedInfo);
            // A failed listing falls back offline after 2 seconds.
            Invoke("SwitchToOfflineMatch", 2);
        }
        else
        {

            if (matchList.Count > 0)
            {
                Debug.Log("Successfully listed matches.");

                bool successfullyJoined = false;
                // Joins the first listed match whose average elo differs by less than
                // eloDifferenceThreshold. Example: with elo 500 and a threshold of 100, 590 is
                // accepted and 600 is not.
                for(int i = 0; i < 10 && i < matchList.Count; i++)
                {
                    if (Mathf.Abs(matchList[i].averageEloScore - eloScore) < eloDifferenceThreshold)
                    {
                        MMJoinMatch(matchList[i]);
                        successfullyJoined = true;
                        break;
                    }
                }

                if (!successfullyJoined)
                {
                    Debug.Log("Failed to join match after listed");
                    // No match was close enough, so the fallback runs after 1 second.
                    Invoke("SwitchToOfflineMatch", 1);

                }

            }
            else
            {
                Debug.Log("MatchList.Count <= 0");
                Invoke("SwitchToOfflineMatch", 2);
                
            }

            
        }

    }

    //client
    public override void OnMatchJoined(bool success, string extendedInfo, MatchInfo matchInfo)
    {
        Debug.Log("@ OnMatchedJoined");
        base.OnMatchJoined(success, extendedInfo, matchInfo);

        if (!success)
        {
            Debug.Log("Failed to join match: " + extendedInfo);

            SwitchToOfflineMatch();
        }
        else
        {
            SceneFadeOut();
            Debug.Log("Successfully joined match: " + matchInfo.networkId);

            // If "MainGame" has not loaded within 6 seconds, the match falls back offline.
            Invoke("SwitchToOfflineMatch", 6);
        }

        
    }

    //server
    public override void OnMatchCreate(bool success, string extendedInfo, MatchInfo matchInfo)
    {
        // Stored even when creation failed.
        matchHosted = matchInfo;
        Debug.Log("@ OnMatchCreate");
        base.OnMatchCreate(success, extendedInfo, matchInfo);

        if (!success)
        {
            Debug.Log("Failed to create match " + extendedInfo);
            SwitchToOfflineMatch();
        }
        else
        {
            Debug.Log("Successfully created match: " + matchInfo.networkId);
            Invoke("SceneFadeOut", 3);
            // A host that nobody joins within 14 seconds goes offline. The fade starts at 3
            // seconds either way.
            Invoke("SwitchToOfflineMatch", 14);//If no one has joined by now, go back.
        }
    }


    public void SceneFadeOut()
    {

        // Fades only from the menu, and only once until OnSceneChanged clears isFadingOut.
        if (!isFadingOut)
        {
            if (SceneManager.GetActiveScene().name == "HunterMenu2")
            {
                isFadingOut = true;
                loadingScreenController.StartingLoad();
            }
        }
        

    }


    public override void OnLobbyServerSceneChanged(string sceneName)
    {
        Debug.Log("@ OnLobbyServerSceneChanged to " + sceneName);
        // Only logs the new scene and defers to the base lobby behavior.
        base.OnLobbyServerSceneChanged(sceneName);
    }
}
