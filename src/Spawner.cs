/*
 * Builds one side's army and spawns its flag, base, units and, for the human side, the match
 * state. A bot side generates units in SortBotArmy from the player's score, recent results,
 * purchase time and chest slots. A human side converts the saved army in ConvertToGameScale;
 * online it sends the army to the server through CmdSetGameUnits, which caps the stats and starts
 * spawning, while offline Start spawns directly. TrySpawn polls until the client connection is
 * ready and MainGame is active. Setup then places up to five units and feeds the rest in as timed
 * reinforcements. gameUnits is shared by all these steps and must be filled before Setup runs.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.Networking;

public partial class Spawner : NetworkBehaviour
{

    /// <summary>
    /// Prefab copied once per unit; spawnUnit fetches and sets UnitController, UnitMoving,
    /// UnitAttack, BotMovementController and UnitHealth on each copy.
    /// </summary>
    public GameObject Unit;
    public GameObject Flag;
    public GameObject BaseArea;
    public GameState gameState;
    public Camera movementCamera;
    /// <summary>
    /// Length of gameUnits, fixed in Setup; spawn positions and the reinforcement chain both depend
    /// on it.
    /// </summary>
    int totalToSpawn;
    bool otherPlayerSpawned;
    /// <summary>
    /// Index of the next unit to spawn. Setup raises it once per initial unit; SpawnReinforcements
    /// raises it only when it schedules another call.
    /// </summary>
    int numberSpawnedAlready;
    /// <summary>
    /// This side's army in match scale. It is filled by SortBotArmy, ConvertToGameScale or the
    /// server command, and read by Setup and spawnUnit.
    /// </summary>
    Unit[] gameUnits;
    /// <summary>
    /// Number of saved units with a non-empty name, counted in Start; it sizes the human army.
    /// </summary>
    int actualLength;
    /// <summary>
    /// 0 below score 250, otherwise 1 to 3. It goes to each bot unit's movement controller, and a
    /// value of 2 reorders the lead slot.
    /// </summary>
    int botStrategy;
    /// <summary>
    /// Siege picks made so far in SortBotArmy; only Start resets it.
    /// </summary>
    int numberOfSeigeUnits;
    public NetworkLobbyManager networkLobbyManager;
    int timeSincePurchaseModifier = 10800; //3 hours


    void Awake()
    {
        // The cast throws if the active NetworkManager is not a NetworkLobbyManager.
        networkLobbyManager = (NetworkLobbyManager)NetworkManager.singleton;
    }

    /// <summary>
    /// Runs on the server when an owning client's ConvertToGameScale calls it online. The caps only
    /// lower values, so smaller stats pass unchanged, and the clamped array becomes this spawner's
    /// army.
    /// </summary>
    [Command]
    void CmdSetGameUnits(Unit[] clientGameUnits)
    {
        print("CmdSet");
        // The server takes no stat above what the unit's type has at its level: levels stop at 9
        // and stat points at 600 * 1.35^(level + 1), as on the attributes screen.
        for (int i = 0; i < clientGameUnits.Length; i++)
        {
            Unit unit = clientGameUnits[i];
            UnitInfo info = Manager.instance.getUnitInfo(unit.type);
            unit.level = Mathf.Min(unit.level, 9);
            // At level 0, 600 * 1.35 is 810, and 7.905694 * sqrt(810) gives points = 225. Health
            // is then capped at maxHealthMultiplier * 225 * scaledToActualHealth + minHealth, and
            // the same points value bounds all four stats.
            float points = 7.905694f * Mathf.Pow(600 * Mathf.Pow(1.35f, unit.level + 1), 0.5f);
            unit.health = Mathf.Min(unit.health, info.maxHealthMultiplier * points * info.scaledToActualHealth + info.minHealth);
            unit.modifiedSpeed = Mathf.Min(unit.modifiedSpeed, info.maxSpeedMultiplier * points * info.scaledToActualSpeed + info.minSpeed);
            unit.damage = Mathf.Min(unit.damage, info.maxDamageMultiplier * points * info.scaledToActualDamage + info.minDamage);
            unit.range = Mathf.Min(unit.range, info.maxRangeMultiplier * points * info.scaledToActualRange + info.minRange);
        }
        // Stored only after every entry is clamped; TrySpawn then waits for the connection and the
        // scene.
        gameUnits = clientGameUnits;
        TrySpawn();
    }

    void TrySpawn()
    {
        // Clients stop here; only the server spawns, then network-spawns the objects in online
        // matches.
        if (!isServer)
        {
            return;
        }
        // Setup needs both a ready client connection and the MainGame scene. Otherwise the method
        // calls itself again after 0.1 s, with no limit on retries.
        if (connectionToClient.isReady)
        {
            if (SceneManager.GetActiveScene().name == "MainGame")
            {
                Setup();
                return;
            }
        }

        Invoke("TrySpawn", 0.1f);

    }

    void Start()
    {
        numberOfSeigeUnits = 0;

        // Online, spawners this client does not own lose their AudioListener, leaving at most the
        // local one active among them.
        if (!isLocalPlayer)
        {
            if (NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch)
            {
                GetComponent<AudioListener>().enabled = false;
            }
        }

        actualLength = 0;

        // Counts slots whose name is not empty, wherever they sit in the array.
        for (int i = 0; i < Manager.instance.getGameUnits().Length; i++)
        {
            if (Manager.instance.getGameUnits()[i].name != string.Empty)
            {
                actualLength += 1;
            }
        }

        //[Client side]
        if (this.gameObject.tag == "botPlayer")
        {
            // Bots get a generated army; every other spawner converts the saved army.
            SortBotArmy();

        }
        else
        {
            ConvertToGameScale();
        }

        numberSpawnedAlready = 0;

        // Offline, spawning starts at once. Online it starts from the server command after the
        // owning client has sent its army.
        if (!NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch)
        {
            TrySpawn();
        }

    }



    /// <summary>
    /// Fisher–Yates shuffle in place. Each position, from the end, swaps with a random index from 0
    /// to itself, since Range's int upper bound is exclusive. Arrays of length 0 or 1 are left
    /// untouched, and it draws on Unity's shared generator.
    /// </summary>
    public static void ShuffleArray<T>(T[] arr)
    {
        for (int i = arr.Length - 1; i > 0; i--)
        {
            int r = UnityEngine.Random.Range(0, i + 1);
            T tmp = arr[i];
            arr[i] = arr[r];
            arr[r] = tmp;
        }
    }

    void SortBotArmy()
    {

        // Players below score 250 always face strategy 0.
        if (Manager.instance.getScore() < 250)
        {
            botStrategy = 0;
        }
        else
        {
            // Range with ints excludes the maximum, so strategy is 1, 2 or 3.
            botStrategy = UnityEngine.Random.Range(1, 4);
        }

        bool shouldChangeAI = false;
        float meanMatch = -1;
        // With five or fewer results, meanMatch stays at -1 and changedMean becomes 0. That means
        // one unit fewer (never below two) and a budget factor of 0.4.
        if (Manager.instance.getRecentMatchHistory().Count > 5)
        {
            // Average over all stored results; the first three entries are read as the latest
            // matches.
            meanMatch = (float)Manager.instance.getRecentMatchHistory().Sum() / Manager.instance.getRecentMatchHistory().Count;
            //if they've lost the last 3 matches, make this a guranteed strong match
            if (Manager.instance.getRecentMatchHistory().GetRange(0, 3).Sum() <= -3)
            {
                shouldChangeAI = true;
            }
        }

        //if recent purchase
        DateTime epochStart = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        // mostRecentPurchase is compared as Unix seconds. A purchase one hour ago gives now - 3600
        // > now - 10800, so the budget is cut by 0.8 below.
        if (Manager.instance.getPurchaseHistory().mostRecentPurchase > (int)(DateTime.UtcNow - epochStart).TotalSeconds - timeSincePurchaseModifier)
        {
            shouldChangeAI = true;
        }


        // Maps meanMatch from -1..1 onto 0..1; a mean of 0.6 gives 0.8.
        float changedMean = (meanMatch + 1) / 2;
        //First calc how many game units to make
        int numberToMake = Mathf.Min(9, 2 + Mathf.FloorToInt(Manager.instance.getScore() / (250f + Manager.instance.getScore() / 13f)));
        //if slaughtering to easily
        if (changedMean < 0.5f)
        {
            // Before this adjustment the count is 2 + floor(score / (250 + score / 13)), capped at
            // 9. Score 0 gives 2, 1000 gives 5 and 3000 gives 8. A low changedMean removes one
            // unit but keeps at least two.
            numberToMake = Mathf.Max(2, numberToMake - 1);
        }
        else if (meanMatch > 0.8f)
        {
            // Reached only when changedMean is at least 0.5. It tests meanMatch itself, so it
            // needs a mean above 0.8 and adds one unit, up to nine.
            numberToMake = Mathf.Min(9, numberToMake + 1);
        }

        gameUnits = new Unit[numberToMake];

        float totalScore = 0;
        float totalLevels = 0;

        // Sums the player's stored health, speed, damage and range over every saved slot, giving
        // the bot a budget in the same raw stat points.
        for (int i = 0; i < Manager.instance.getGameUnits().Length; i++)
        {
            totalLevels += Manager.instance.getGameUnits()[i].level;
            totalScore += Manager.instance.getGameUnits()[i].health + Manager.instance.getGameUnits()[i].speed + Manager.instance.getGameUnits()[i].damage + Manager.instance.getGameUnits()[i].range;
        }


        if (Manager.instance.getScore() > 500)
        {
            // Above score 500 the budget is at least 200 points per bot unit.
            totalScore = Mathf.Max(200 * numberToMake, totalScore);
        }

        // Adds score^1.06 - score; at score 1000 that is about 514 extra points.
        totalScore += Mathf.Pow(Manager.instance.getScore(), 1.06f) - Manager.instance.getScore();

        // Scales the budget by 0.4 to 1.4 according to recent results; with too little history the
        // factor is 0.4.
        totalScore *= changedMean + 0.4f;

        if (shouldChangeAI)
        {
            // Three recent losses or a recent purchase both lead here, and the cut applies once
            // even if both hold.
            totalScore *= 0.8f;
        }

        bool isFullGameChests = true;
        for (int i = 0; i < Manager.instance.getGameChests().Length; i++)
        {

            // A slot with an empty or "0" chest type counts as free; the 1.3 boost needs every
            // chest slot filled.
            if (Manager.instance.getGameChests()[i].chestType == string.Empty || Manager.instance.getGameChests()[i].chestType == "0")
            {
                isFullGameChests = false;
                break;
            }
        }

        if (isFullGameChests)
        {
            totalScore *= 1.3f;
        }
        print(totalScore);
        // Each bot unit gets an equal, floored share of the budget; for example, 2250 points over
        // 5 units gives 450.
        int numberToDist = Mathf.FloorToInt(totalScore / numberToMake);
        // Starts at 5 so the first random pick cannot be 5. Afterwards it holds the previous pick,
        // and each new roll repeats until it differs.
        int pastRandomUnit = 5;

        // Reseeds Unity's shared generator from the current millisecond, 0 to 999, so the type and
        // stat rolls below follow from that seed. The strategy roll above came before it.
        UnityEngine.Random.InitState(DateTime.UtcNow.Millisecond);
        for (int i = 0; i < numberToMake; i++)
        {
            int statsToMakePossibleLength = 3;
            gameUnits[i] = new Unit();
            // Bot level is the smaller of score / 500 and the level of the player's unit in the
            // same slot, truncated; score 1200 against a level 4 unit gives 2.
            gameUnits[i].level = (int)Mathf.Min(Manager.instance.getScore() / 500f, Manager.instance.getGameUnits()[i].level);
            if (i == 0)
            {
                // The first bot unit is always a swordsman.
                gameUnits[i].type = "swordsman";
            }
            else
            {
                // Allowed types grow with score: below 500 only indexes 0 and 1, at 1000 indexes 0
                // to 3, and all twelve from 5000 up.
                int randomUnit = UnityEngine.Random.Range(0, Mathf.Min(2 + Mathf.FloorToInt(Manager.instance.getScore() / 500f), 12));
                if (i != 0)
                {
                    // There are always at least two choices, so the re-roll ends once a different
                    // index comes up.
                    while (randomUnit == pastRandomUnit)
                    {
                        randomUnit = UnityEngine.Random.Range(0, Mathf.Min(2 + Mathf.FloorToInt(Manager.instance.getScore() / 500f), 12));
                    }
                }
                //Limit the number of siege units
                if (randomUnit == 5 || randomUnit == 7 || randomUnit == 9 || randomUnit == 11)
                {
                    print(numberOfSeigeUnits);
                    // Once two siege picks exist, any further one steps down to the index below
                    // it. The counter still rises for every siege pick, demoted or not.
                    if (numberOfSeigeUnits > 1)
                    {
                        randomUnit--;
                    }
                    numberOfSeigeUnits++;
                }
                pastRandomUnit = randomUnit;
                if (randomUnit == 0)
                {
                    gameUnits[i].type = "swordsman";
                }
                else if (randomUnit == 1)
                {
                    gameUnits[i].type = "archer";
                    // Ranged types get a fourth stat share for range, and so one more cut point.
                    statsToMakePossibleLength++;
                }
                else if (randomUnit == 2)
                {
                    gameUnits[i].type = "cavalry";
                }
                else if (randomUnit == 3)
                {
                    gameUnits[i].type = "shakespeare";
                }
                else if (randomUnit == 4)
                {
                    gameUnits[i].type = "worker";
                }
                else if (randomUnit == 5)
                {
                    gameUnits[i].type = "catapult";
                    statsToMakePossibleLength++;
                }
                else if (randomUnit == 6)
                {
                    gameUnits[i].type = "healer";
                    statsToMakePossibleLength++;
                }
                else if (randomUnit == 7)
                {
                    gameUnits[i].type = "ram";
                }
                else if (randomUnit == 8)
                {
                    gameUnits[i].type = "assassin";
                }
                else if (randomUnit == 9)
                {
                    gameUnits[i].type = "ballista";
                    statsToMakePossibleLength++;
                }
                else if (randomUnit == 10)
                {
                    gameUnits[i].type = "mage";
                    statsToMakePossibleLength++;
                }
                else if (randomUnit == 11)
                {
                    gameUnits[i].type = "barrel";
                }
            }


            // There is one cut point fewer than stat shares. Sorting the cuts splits numberToDist
            // into consecutive pieces: health, speed, damage, and range for ranged types.
            int[] building = new int[statsToMakePossibleLength - 1];

            for (int j = 0; j < building.Length; j++)
            {

                // Each cut is uniform from 0 to numberToDist inclusive, so a share can be 0.
                building[j] = UnityEngine.Random.Range(0, numberToDist + 1);
            }

            //Stats point total are distributed, now make them proper units   
            Array.Sort(building);

            //Do the health here
            float maxHealthMultiplier = Manager.instance.getUnitInfo(gameUnits[i].type).maxHealthMultiplier;
            // Each share is capped at the multiplier times 1600 per level step, then becomes
            // multiplier * 7.905694 * sqrt(share) * scale + minimum. For a melee unit, a budget of
            // 900 with cuts 200 and 650 gives shares of 200, 450 and 250.
            float temporaryValue = Mathf.Min(maxHealthMultiplier * (1600 * (gameUnits[i].level + 1)), building[0]);
            gameUnits[i].health = maxHealthMultiplier * 7.905694f * Mathf.Pow(temporaryValue, 0.5f) * Manager.instance.getUnitInfo(gameUnits[i].type).scaledToActualHealth + Manager.instance.getUnitInfo(gameUnits[i].type).minHealth;

            //Do the speed
            float maxSpeedMultiplier = Manager.instance.getUnitInfo(gameUnits[i].type).maxSpeedMultiplier;
            temporaryValue = Mathf.Min(maxSpeedMultiplier * (1600 * (gameUnits[i].level + 1)), building[1] - building[0]);
            gameUnits[i].modifiedSpeed = maxSpeedMultiplier * 7.905694f * Mathf.Pow(temporaryValue, 0.5f) * Manager.instance.getUnitInfo(gameUnits[i].type).scaledToActualSpeed + Manager.instance.getUnitInfo(gameUnits[i].type).minSpeed;
            //bot slowness factor, starting from 1.7, going down to 0.7 
            float botSlownessFactor = 1.7f - Manager.instance.getScore() / 5000f;
            // Score 0 gives 1.7, 2500 gives 1.2, and 5000 and above stays at 0.7.
            if (botSlownessFactor < 0.7f)
            {
                botSlownessFactor = 0.7f;
            }
            // Applied after the stat formula, so it also scales the minimum speed.
            gameUnits[i].modifiedSpeed *= botSlownessFactor;
            float maxDamageMultiplier = Manager.instance.getUnitInfo(gameUnits[i].type).maxDamageMultiplier;

            //if has a range stat
            if (gameUnits[i].type == "archer" || gameUnits[i].type == "catapult" || gameUnits[i].type == "healer" || gameUnits[i].type == "ballista" || gameUnits[i].type == "mage")
            {
                float maxRangeMultiplier = Manager.instance.getUnitInfo(gameUnits[i].type).maxRangeMultiplier;
                // For ranged units the third cut separates damage from range, and the remainder up
                // to numberToDist becomes range.
                float dmgtemp = Mathf.Min(maxDamageMultiplier * (1600 * (gameUnits[i].level + 1)), building[2] - building[1]);
                float rangetemp = Mathf.Min(maxRangeMultiplier * (1600 * (gameUnits[i].level + 1)), numberToDist - building[2]);
                gameUnits[i].damage = maxDamageMultiplier * 7.905694f * Mathf.Pow(dmgtemp, 0.5f) * Manager.instance.getUnitInfo(gameUnits[i].type).scaledToActualDamage + Manager.instance.getUnitInfo(gameUnits[i].type).minDamage;
                gameUnits[i].range = maxRangeMultiplier * 7.905694f * Mathf.Pow(rangetemp, 0.5f) * Manager.instance.getUnitInfo(gameUnits[i].type).scaledToActualRange + Manager.instance.getUnitInfo(gameUnits[i].type).minRange;
                // At score 100 or less, damage is overridden whatever the roll: 1 for ranged
                // units, 2 for the rest.
                if (Manager.instance.getScore() <= 100)
                {
                    gameUnits[i].damage = 1;
                }
            }
            else
            {
                // Melee types take everything after the second cut as damage and get the type's
                // minimum range.
                float dmgtemp = Mathf.Min(maxDamageMultiplier * (1600 * (gameUnits[i].level + 1)), numberToDist - building[1]);
                gameUnits[i].range = Manager.instance.getUnitInfo(gameUnits[i].type).minRange;
                gameUnits[i].damage = maxDamageMultiplier * 7.905694f * Mathf.Pow(dmgtemp, 0.5f) * Manager.instance.getUnitInfo(gameUnits[i].type).scaledToActualDamage + Manager.instance.getUnitInfo(gameUnits[i].type).minDamage;
                if (Manager.instance.getScore() <= 100)
                {
                    gameUnits[i].damage = 2;
                }
            }



        }
    }


    private void ConvertToGameScale()
    {
        //IMPORTANT OnlineMatchStuff: online, only conver in bot side
        if (!hasAuthority && NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch)
        {
            return;
        }

        // Only the first actualLength saved slots are copied, so named units must fill the front
        // of the array.
        gameUnits = new Unit[actualLength];

        for (int i = 0; i < gameUnits.Length; i++)
        {
            gameUnits[i] = new Unit();
            gameUnits[i].level = Manager.instance.getGameUnits()[i].level;
            gameUnits[i].type = Manager.instance.getGameUnits()[i].type;
            //Health
            float maxHealthMultiplier = Manager.instance.getUnitInfo(Manager.instance.getGameUnits()[i].type).maxHealthMultiplier;
            // Saved health is in raw points and becomes multiplier * 7.905694 * sqrt(points) *
            // scale + minimum; 400 points give multiplier * about 158.1 * scale + minimum.
            gameUnits[i].health = maxHealthMultiplier * 7.905694f * Mathf.Pow(Manager.instance.getGameUnits()[i].health, 0.5f) * Manager.instance.getUnitInfo(Manager.instance.getGameUnits()[i].type).scaledToActualHealth + Manager.instance.getUnitInfo(Manager.instance.getGameUnits()[i].type).minHealth;
            //Speed
            gameUnits[i].modifiedSpeed = Manager.instance.getGameUnits()[i].modifiedSpeed;
            //Damage
            float maxDamageMultiplier = Manager.instance.getUnitInfo(Manager.instance.getGameUnits()[i].type).maxDamageMultiplier;
            gameUnits[i].damage = maxDamageMultiplier * 7.905694f * Mathf.Pow(Manager.instance.getGameUnits()[i].damage, 0.5f) * Manager.instance.getUnitInfo(Manager.instance.getGameUnits()[i].type).scaledToActualDamage + Manager.instance.getUnitInfo(Manager.instance.getGameUnits()[i].type).minDamage;

            //Range
            //if has a range stat
            if (Manager.instance.getGameUnits()[i].type == "archer" || Manager.instance.getGameUnits()[i].type == "catapult" || Manager.instance.getGameUnits()[i].type == "healer" || Manager.instance.getGameUnits()[i].type == "ballista" || Manager.instance.getGameUnits()[i].type == "mage")
            {
                float maxRangeMultiplier = Manager.instance.getUnitInfo(Manager.instance.getGameUnits()[i].type).maxRangeMultiplier;
                gameUnits[i].range = maxRangeMultiplier * 7.905694f * Mathf.Pow(Manager.instance.getGameUnits()[i].range, 0.5f) * Manager.instance.getUnitInfo(Manager.instance.getGameUnits()[i].type).scaledToActualRange + Manager.instance.getUnitInfo(Manager.instance.getGameUnits()[i].type).minRange;
            }
            else
            {
                //all other units
                gameUnits[i].range = Manager.instance.getUnitInfo(Manager.instance.getGameUnits()[i].type).minRange;
            }

        }

        //IMPORTANT OnlineMatchStuff: online, only send to server
        if (NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch)
        {
            // Online, the converted army goes to the server, which caps it and starts spawning;
            // Start does not spawn in this case.
            print("calling cmdset local/hasAu " + isLocalPlayer + "" + hasAuthority);
            //[Client side]
            CmdSetGameUnits(gameUnits);
        }
    }

    void Setup()
    {
        Debug.Log("Entering setup method");
        // Fixed from the army prepared earlier, so gameUnits must be set before this runs.
        totalToSpawn = gameUnits.Length;
        spawnFlag();
        // At most five units enter at once, in the line positions spawnUnit gives to indexes 0 to
        // 4.
        for (int i = 0; i < 5; i++)
        {
            if (i < totalToSpawn)
            {
                spawnUnit(i);
                numberSpawnedAlready += 1;
            }

        }
        if (totalToSpawn > 5)
        {
            // The sixth unit arrives after 20 s, and SpawnReinforcements then chains one more
            // every 10 s.
            Invoke("SpawnReinforcements", 20);
        }

        spawnGameState();
    }

    void spawnGameState()
    {
        // Only the non-bot spawner creates the match state; online it is also network-spawned so
        // clients receive it.
        if (this.gameObject.tag != "botPlayer")
        {
            GameObject singleGameState = Instantiate(gameState.gameObject);
            singleGameState.GetComponent<GameState>().isOnlineMatch = NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch;
            if (NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch)
            {
                NetworkServer.Spawn(singleGameState);
            }
        }
    }

    void SpawnReinforcements()
    {
        // Spawns the index held in numberSpawnedAlready, then schedules the next only if one is
        // left. With seven units, index 5 spawns at 20 s and index 6 at 30 s, and the chain stops
        // with the counter at 6.
        spawnUnit(numberSpawnedAlready);
        if (numberSpawnedAlready < (totalToSpawn - 1))
        {
            Invoke("SpawnReinforcements", 10);
            numberSpawnedAlready += 1;
        }
    }

    void spawnUnit(int numberSpawned)
    {
        Vector3 pos;
        // Armies under five are centred using integer half the total: three units sit at x -1, 0
        // and 1, and four at -2 to 1 before the half-step shift below. Larger armies fill x -2 to
        // 2, and reinforcements enter at x 0.
        if (totalToSpawn < 5 && numberSpawned < 5)
        {
            pos = new Vector3(-(totalToSpawn / 2) + numberSpawned, 0, 6);

        }
        else if (numberSpawned < 5)
        {
            pos = new Vector3(-2 + numberSpawned, 0, 6);
        }
        else
        {
            pos = new Vector3(0, 0, 6);
        }

        // Compares the quaternion's y component, not an angle; a y of 0 puts this side's units at
        // negative z.
        if (transform.rotation.y == 0f)
        {
            pos.z = -pos.z;
        }
        // Even armies under five shift right by 0.5, so four units sit at -1.5, -0.5, 0.5 and 1.5,
        // and two at -0.5 and 0.5.
        if (totalToSpawn % 2 == 0)
        {
            if (totalToSpawn < 5)
            {
                pos.x += 0.5f;
            }
        }

        // Keeps only the y and w components of this spawner's rotation.
        Quaternion rot = new Quaternion(0, transform.rotation.y, 0, transform.rotation.w);
        GameObject singleUnit = Instantiate(Unit, pos, rot);
        UnitController unitController = singleUnit.GetComponent<UnitController>();
        UnitMoving unitMoving = singleUnit.GetComponent<UnitMoving>();
        UnitAttack unitAttack = singleUnit.GetComponent<UnitAttack>();
        BotMovementController botMovementController = singleUnit.GetComponent<BotMovementController>();

        unitController.cam = movementCamera;
        unitController.isBot = (this.gameObject.tag == "botPlayer");

        if (this.gameObject.tag == "botPlayer")
        {
            botMovementController.enabled = true;
            botMovementController.strategy = botStrategy;
            // flip is 1 for the side whose rotation has y 0, and -1 otherwise.
            if (transform.rotation.y == 0f)
            {
                botMovementController.flip = 1;
            }
            else
            {
                botMovementController.flip = -1;
            }
            //of the first 5 units
            if (pos.x == 0 || pos.x == -0.5f)
            {
                // The centre slot leads: x 0, or x -0.5 for two or four units, which is the middle
                // of an odd line, the first of two and the second of four. Reinforcements also
                // enter at x 0, and this test keeps them from leading.
                if (numberSpawned < 5)
                {

                    //So that archers and other range attacks will be at the end
                    if (botStrategy == 2)
                    {
                        // Strategy 2 swaps a ranged lead with the first later non-ranged unit
                        // before stats are read. The lead then spawns with that unit's stats, and
                        // the ranged unit spawns later from its new slot; if no such unit exists,
                        // the ranged unit leads.
                        if (gameUnits[numberSpawned].type == "archer" || gameUnits[numberSpawned].type == "catapult" || gameUnits[numberSpawned].type == "healer" || gameUnits[numberSpawned].type == "ballista" || gameUnits[numberSpawned].type == "mage")
                        {
                            //then find a unit still to come that isn't archer, and swap the two
                            for (int k = numberSpawned + 1; k < totalToSpawn; k++)
                            {
                                if (gameUnits[k].type != "archer" && gameUnits[k].type != "catapult" && gameUnits[k].type != "healer" && gameUnits[k].type != "ballista" && gameUnits[k].type != "mage")
                                {
                                    Unit swap = gameUnits[k];
                                    gameUnits[k] = gameUnits[numberSpawned];
                                    gameUnits[numberSpawned] = swap;
                                    break;
                                }
                            }
                        }
                    }

                    botMovementController.isLead = true;
                }
                else
                {
                    botMovementController.isLead = false;
                }
            }
            else
            {
                botMovementController.isLead = false;
            }

        }
        else
        {
            botMovementController.enabled = false;
        }



        //IMPORTANT OnlineMatchStuff: Tell the duplicate variables that this is a multiplayer match (each unit has prefab) only should affect attacking
        unitController.isOnlineMatch = NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch;
        //end online

        unitController.unitLevel = gameUnits[numberSpawned].level + 1;
        unitController.unitType = gameUnits[numberSpawned].type;
        unitMoving.movementSpeed = gameUnits[numberSpawned].modifiedSpeed;
        unitAttack.attackDamage = gameUnits[numberSpawned].damage;
        unitAttack.attackRadius = gameUnits[numberSpawned].range;
        singleUnit.GetComponent<UnitHealth>().maxHealth = gameUnits[numberSpawned].health;
        singleUnit.GetComponent<UnitHealth>().currentHealth = gameUnits[numberSpawned].health;
        // Each level adds 0.06 to turn speed and takes 0.07 off the wait between attacks; a level
        // 3 unit turns 0.18 faster and waits 0.21 less.
        unitController.rotSpeed = Manager.instance.getUnitInfo(gameUnits[numberSpawned].type).rotationSpeed + 0.06f * gameUnits[numberSpawned].level;
        unitAttack.attackWait = Manager.instance.getUnitInfo(gameUnits[numberSpawned].type).attackSpeed - 0.07f * gameUnits[numberSpawned].level;

        if (unitController.unitType.CompareTo("worker") == 0)
        {
            // Only workers heal: the type's base amount, truncated to int, plus 2 per level.
            unitController.healAmount = (int)Manager.instance.getUnitInfo(gameUnits[numberSpawned].type).healAmount + 2 * gameUnits[numberSpawned].level;
        }
        else
        {
            unitController.healAmount = 0;
        }

        if (unitController.unitType.CompareTo("catapult") == 0 || unitController.unitType.CompareTo("mage") == 0)
        {
            // Catapults and mages get splash that grows by 0.1 per level; every other type gets 0.
            unitAttack.splashRadius = Manager.instance.getUnitInfo(gameUnits[numberSpawned].type).splashRadius + 0.1f * gameUnits[numberSpawned].level;
        }
        else
        {
            unitAttack.splashRadius = 0;
        }

        // Every unit starts by walking onto the map. Online, it is then network-spawned with
        // authority given to this spawner's client connection.
        unitMoving.walkOnToMap = true;

        //IMPORTANT OnlineMatchStuff: spawns unit when given by client only (only on hasAuthority)
        if (NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch)
        {
            //[Server-side]
            NetworkServer.SpawnWithClientAuthority(singleUnit, connectionToClient);
        }

    }

    //instantiate gold flag area
    void spawnFlag()
    {
        // Flag and base sit at z 3.4, or -3.4 for the side whose rotation has y 0, matching that
        // side's units; the flag sits 1 below the base.
        Vector3 posFlag = new Vector3(0, -1, 3.4f);
        if (transform.rotation.y == 0f)
        {
            posFlag = new Vector3(0, -1, -3.4f);
        }
        Vector3 posBase = new Vector3(posFlag.x, 0, posFlag.z);
        Quaternion flagRot = Quaternion.Euler(0, 90, 0);
        GameObject singleFlag = Instantiate(Flag, posFlag, flagRot);
        GameObject singleBase = Instantiate(BaseArea, posBase, flagRot);
        // Both objects receive the bot and online flags before any network spawn.
        singleFlag.GetComponent<FlagController>().isBot = (this.gameObject.tag == "botPlayer");
        singleFlag.GetComponent<FlagController>().isOnlineMatch = NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch;
        singleBase.GetComponent<BaseController>().isBot = (this.gameObject.tag == "botPlayer");
        singleBase.GetComponent<BaseController>().isOnlineMatch = NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch;

        print("bot " + (this.gameObject.tag == "botPlayer"));
        print(NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch);
        // Online, the client owning this spawner gets authority over its flag and base.
        if (NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch)
        { NetworkServer.SpawnWithClientAuthority(singleFlag, connectionToClient); }
        if (NetworkManager.singleton.GetComponent<createGame>().isOnlineMatch)
        { NetworkServer.SpawnWithClientAuthority(singleBase, connectionToClient); }
    }

    void UNetVersion()
    {

    }
}
