using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Server-authoritative match state. Online clients destroy their copy, and every setter ignores
/// calls from a non-server online instance.
/// </summary>
public class GameState : NetworkBehaviour {

    public static GameState instance = null;

    [SyncVar]
    [SerializeField] int localPlayerUnitsAlive;
    [SyncVar]
    [SerializeField] int remotePlayerUnitsAlive;

    [SyncVar]
    [SerializeField] private int matchLength;

    [SyncVar]
    [SerializeField] private int localPlayerWin;//1 if local win, 0 if draw, -1 for loss.

    private int localPlayerScore;
    private int remotePlayerScore;

    [SyncVar]
    public bool isOnlineMatch;

    //Awake is always called before any Start functions
    void Awake()
    {

        if (!isServer && isOnlineMatch)
        {
            Destroy(gameObject);
        }
        //Check if instance already exists
        else if (instance == null)

            //if not, set instance to this
            instance = this;

        //If instance already exists and it's not this:

        else if (instance != this)

            //Then destroy this. This enforces our singleton pattern, meaning there can only ever be one instance of a GameState.
            Destroy(gameObject);

        localPlayerUnitsAlive = 0;
        remotePlayerUnitsAlive = 0;
        setLocalPlayerWin(0);
    }

    void Start()
    {
        if (!isServer && isOnlineMatch)
        {
            return;
        }

        matchLength = 300;

        Invoke("DisplayTimeLeft", matchLength - 60);//Only display the last minute left.
        Invoke("MatchTimeOut", matchLength);

        // Replaces the incrementally counted unit totals with a tag count taken after spawning.
        Invoke("DefinitiveUnitsAlive", 4);//Once we're certain that all the units are spawned, do an unit alive check to confirm. We do this shortly after the system checked it.
    }

    void DisplayTimeLeft()
    {
        MatchTimerText[] matchTimers = FindObjectsOfType<MatchTimerText>();
        for (int i = 0; i < matchTimers.Length; i++)
        {
            matchTimers[i].timeLeft = 60;
            matchTimers[i].DisplayTimeLeft();
        }
    }

    public void FlagCaptured(int _localPlayerWin)
    {
        setLocalPlayerWin(_localPlayerWin);

        EndGame("flag");
    }

    public void DefinitiveUnitsAlive()
    {

        print("Doing defitive units alive check!");
        GameObject[] enemyUnits = GameObject.FindGameObjectsWithTag("Unit");
        GameObject[] localUnits = GameObject.FindGameObjectsWithTag("myUnit");

        setLocalPlayerUnitsAlive(localUnits.Length);
        setRemotePlayerUnitsAlive(enemyUnits.Length);
    }

    void MatchTimeOut()
    {
        DefinitiveUnitsAlive();
        // A tie in units left counts as a draw.
        if (localPlayerUnitsAlive > remotePlayerUnitsAlive)
        {
            setLocalPlayerWin(1);
        }
        else if (remotePlayerUnitsAlive > localPlayerUnitsAlive)
        {
            setLocalPlayerWin(-1);
        }
        else//Draw
        {
            setLocalPlayerWin(0);
        }


        EndGame("timeout");
       
        
    }

    bool endGameSwitch = false;

    /// <summary>
    /// endGameSwitch makes only the first end condition count.
    /// </summary>
    void EndGame(string winType)
    {
        //If somebody's dead. Or if somebody hit the flag. Or if match time over, whoever has most units.

        if (endGameSwitch)
        {
            return;
        }

        endGameSwitch = true;

        if (isOnlineMatch)
        {


            // This assumes exactly two controllers. The result is flipped for whichever one is not
            // the server's own player.
            PlayerEndGameController[] allPlayerEndGame = FindObjectsOfType<PlayerEndGameController>();
            //Edit: done this way, this will be faster than calling it on the server first and then in the client. But it is also more akward.
            if (allPlayerEndGame[0].hasAuthority)//Server
            {
                allPlayerEndGame[0].CallRpcEndGame(getLocalPlayerWin(), winType);
                allPlayerEndGame[1].CallRpcEndGame(-getLocalPlayerWin(), winType);
                allPlayerEndGame[0].gameObject.GetComponent<musicController>().OnMatchEnd(getLocalPlayerWin());
                allPlayerEndGame[1].gameObject.GetComponent<musicController>().OnMatchEnd(-getLocalPlayerWin());
            }
            else
            {
                allPlayerEndGame[0].CallRpcEndGame(-getLocalPlayerWin(), winType);
                allPlayerEndGame[1].CallRpcEndGame(getLocalPlayerWin(), winType);
                allPlayerEndGame[0].gameObject.GetComponent<musicController>().OnMatchEnd(-getLocalPlayerWin());
                allPlayerEndGame[1].gameObject.GetComponent<musicController>().OnMatchEnd(getLocalPlayerWin());
            }
        }
        else
        {

            PlayerEndGameController thisPlayerEndGame = FindObjectOfType<PlayerEndGameController>();
            thisPlayerEndGame.EndGame(getLocalPlayerWin(), winType);
            thisPlayerEndGame.gameObject.GetComponent<musicController>().OnMatchEnd(getLocalPlayerWin());
        }

    
    }

    public int getLocalPlayerUnitsAlive()
    {
        return localPlayerUnitsAlive;
    }

    public void setLocalPlayerUnitsAlive(int _localPlayerUnitsAlive)
    {
        if (!isServer && isOnlineMatch)
        {
            return;
        }
        localPlayerUnitsAlive = _localPlayerUnitsAlive;
    }

    public void addLocalPlayerUnit()
    {
        setLocalPlayerUnitsAlive(getLocalPlayerUnitsAlive() + 1);
    }

    public void subtractLocalPlayerUnit()
    {
        if (!isServer && isOnlineMatch)
        {
            return;
        }
        setLocalPlayerUnitsAlive(getLocalPlayerUnitsAlive() - 1);
        // A recount confirms zero before declaring a loss, so a drifted counter alone cannot end
        // the match.
        if (getLocalPlayerUnitsAlive() <= 0)
        {
            DefinitiveUnitsAlive();
            if (getLocalPlayerUnitsAlive() <= 0)
            {
                setLocalPlayerWin(-1);
                EndGame("units");
            }
        }
    }

    public int getRemotePlayerUnitsAlive()
    {
        return remotePlayerUnitsAlive;
    }

    public void setRemotePlayerUnitsAlive(int _remotePlayerUnitsAlive)
    {
        if (!isServer && isOnlineMatch)
        {
            return;
        }
        remotePlayerUnitsAlive = _remotePlayerUnitsAlive;
    }

    public void addRemotePlayerUnit()
    {
        setRemotePlayerUnitsAlive(getRemotePlayerUnitsAlive() + 1);
    }

    public void subtractRemotePlayerUnit()
    {
        if (!isServer && isOnlineMatch)
        {
            return;
        }
        setRemotePlayerUnitsAlive(getRemotePlayerUnitsAlive() - 1);
        if (getRemotePlayerUnitsAlive() <= 0)
        {
            DefinitiveUnitsAlive();
            if (getRemotePlayerUnitsAlive() <= 0)//There's both if instances like this to avoid redundant checks.
            {
                setLocalPlayerWin(1);
                EndGame("units");
            }
        }
    }

    public int getMatchLength()
    {
        return matchLength;
    }

    public int getLocalPlayerWin()
    {
        return localPlayerWin;
    }

    public void setLocalPlayerWin(int _localPlayerWin)
    {
        if (!isServer && isOnlineMatch)
        {
            return;
        }

        localPlayerWin = _localPlayerWin;
    }

    public int getLocalPlayerScore()
    {
        return localPlayerScore;
    }

    public void setLocalPlayerScore(int _localPlayerScore)
    {
        if (!isServer && isOnlineMatch)
        {
            return;
        }

        localPlayerScore = _localPlayerScore;
    }

    public int getRemotePlayerScore()
    {
        return remotePlayerScore;
    }

    public void setRemotePlayerScore(int _remotePlayerScore)
    {
        if (!isServer && isOnlineMatch)
        {
            return;
        }

        remotePlayerScore = _remotePlayerScore;
    }
    
}
