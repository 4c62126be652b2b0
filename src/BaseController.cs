/*
 * Marks a base as belonging to the local player, and reports to GameState when a unit carrying a
 * flag enters the base's trigger. Each frame, until the base is tagged "myBase", Update checks
 * whether this client owns it. OnTriggerEnter scores +1 when a "myUnit" flag carrier reaches a
 * "myBase", and also unlocks an achievement for that unit's type. It scores -1 when a "Unit" flag
 * carrier reaches a "Base". In online matches only the server handles the trigger.
 */
using UnityEngine;
using UnityEngine.Networking;

public class BaseController : NetworkBehaviour {
    [SyncVar]
    public bool isBot;
    [SyncVar]
    public bool isOnlineMatch;

    // Use this for initialization
    void Start () {
        print("BC isBot " + isBot);
        print("BC isOnline " + isOnlineMatch);
    }
	
	// Update is called once per frame
	void Update () {
        // Once the tag is "myBase" this whole check is skipped, so ownership is decided at most
        // once per base.
        if (tag != "myBase") { 
            // Online, ownership comes from network authority. Offline, whichever base is not a bot
            // is the player's.
            if ((hasAuthority && isOnlineMatch) || (!isBot && !isOnlineMatch))
            {
                tag = "myBase";
            }
        }
	}

    void OnTriggerEnter(Collider other)
    {
        // Clients in an online match stop here, so a capture is scored only by the server.
        // Offline, every instance handles its own trigger.
        if (!isServer && NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch)
        {
            return;
        }

        // Only colliders whose UnitController reports a carried flag can score. A unit without a
        // flag passes through with no effect.
        if (other.gameObject.GetComponent<UnitController>().isCarryingFlag)
        {
            // Both tags must match the same side. A "myUnit" entering a plain "Base", for example,
            // does nothing.
            if (other.CompareTag("myUnit") && this.gameObject.CompareTag("myBase"))
            {
                SortAchievements(other.gameObject.GetComponent<UnitController>().unitType);
                GameState.instance.FlagCaptured(1);
            }
            else if (other.CompareTag("Unit") && this.gameObject.CompareTag("Base"))
            {
                GameState.instance.FlagCaptured(-1);
            }
        }
    }

    /// <summary>
    /// Maps a unit type string to a single achievement ID. A type not listed here unlocks nothing.
    /// </summary>
    void SortAchievements(string unitType)
    {
        if (unitType == "swordsman")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_SWORDSMAN");
        }
        else if (unitType == "archer")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ARCHER");
        }
        else if (unitType == "cavalry")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_CAVALRY");
        }
        else if (unitType == "shakespeare")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_SHAKESPEARE");
        }
        else if (unitType == "worker")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_WORKER");
        }
        else if (unitType == "catapult")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_CATAPULT");
        }
        else if (unitType == "healer")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_HEALER");
        }
        else if (unitType == "ram")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_RAM");
        }
        else if (unitType == "assassin")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_ASSASSIN");
        }
        else if (unitType == "ballista")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_BALLISTA");
        }
        else if (unitType == "mage")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_MAGE");
        }
        else if (unitType == "barrel")
        {
            PlayGamesController.UnlockAchievement("ACHIEVEMENT_ID_BARREL");
        }
    }
}
