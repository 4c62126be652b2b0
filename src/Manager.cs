using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

/// <summary>
/// The player's state and its save file. One instance is kept across scenes; UserSettings sits on
/// the same object. The save is read in Awake, so that the loading screen shows its language;
/// isInitialisation stays true until Start, and the scripts that poll it wait until then.
/// </summary>
public class Manager : MonoBehaviour
{
    public static Manager instance;

    public bool isInitialisation = true;

    // Shown when the battle needs a network and has none, or when the opponent is lost. They sit
    // under this object, so they are kept across scenes with it.
    public Text internetRequiredText;
    public Text retryingConnectionText;
    public Button retryConnectButton;

    private Save save;
    private bool displayNewUnitNotification;
    private bool displayNewSpotNotification;
    // True after a failed network test, while the retry button offers another one. The same
    // button also shows the connection-lost message; a tap on it then only clears it.
    private bool isWaitingForRetry;
    // Score each army slot needs, read from the menu's slots (UnitDisplayController) each time the
    // menu loads, so that a score won in battle can be checked against them.
    private int[] spotUnlockScores = new int[9];

    private const string saveFileName = "save.json";
    private const int recentMatchHistoryLength = 20;

    // Model order of the twelve unit types, as the menus index them and getUnitExp holds them.
    private static readonly string[] unitTypes = { "swordsman", "archer", "cavalry", "shakespeare", "worker", "catapult", "healer", "ram", "assassin", "ballista", "mage", "barrel" };

    void Awake()
    {
        // A menu built again brings a new Manager with it; the one kept from before stays.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
        LoadGame();
        SceneManager.sceneLoaded += OnSceneLoaded;
    }

    void Start()
    {
        if (instance != this)
        {
            return;
        }
        if (retryConnectButton != null)
        {
            retryConnectButton.onClick.AddListener(RetryConnection);
        }
        ReadSpotUnlockScores();
        isInitialisation = false;
        UpdateBanners();
    }

    void OnSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        if (instance != this)
        {
            return;
        }
        if (scene.name == "HunterMenu2")
        {
            ReadSpotUnlockScores();
            // The menu's music toggle is new each time the menu loads.
            GetComponent<UserSettings>().Initialise();
        }
    }

    void ReadSpotUnlockScores()
    {
        UnitDisplayController[] slots = FindObjectsOfType<UnitDisplayController>();
        for (int i = 0; i < slots.Length; i++)
        {
            if (slots[i].unitPosition >= 0 && slots[i].unitPosition < spotUnlockScores.Length)
            {
                spotUnlockScores[slots[i].unitPosition] = slots[i].scoreNeededToUnlock;
            }
        }
    }

    string getSavePath()
    {
        return Path.Combine(Application.persistentDataPath, saveFileName);
    }

    /// <summary>
    /// No file means a new player.
    /// </summary>
    void LoadGame()
    {
        string path = getSavePath();
        if (File.Exists(path))
        {
            save = JsonUtility.FromJson<Save>(File.ReadAllText(path));
        }
        else
        {
            save = NewSave();
        }
    }

    public void SaveGame()
    {
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(getSavePath(), JsonUtility.ToJson(save));
    }

    Save NewSave()
    {
        Save newSave = new Save();
        FillEmptySlots(newSave);
        return newSave;
    }

    /// <summary>
    /// Every unit slot, exp entry and chest slot holds an empty value, so that reads of name,
    /// type, total and chestType work. Slots 0 and 1 get their starters from UnitDisplayController.
    /// </summary>
    void FillEmptySlots(Save s)
    {
        for (int i = 0; i < s.gameUnits.Length; i++)
        {
            s.gameUnits[i] = new Unit();
        }
        for (int i = 0; i < s.unitExp.Length; i++)
        {
            s.unitExp[i] = new Exp();
        }
        for (int i = 0; i < s.gameChests.Length; i++)
        {
            s.gameChests[i] = new Chest();
        }
    }

    int getTimeNow()
    {
        return (int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    }

    /// <summary>
    /// Tells the banners of the loaded scene, once they are awake, what the amounts are now.
    /// </summary>
    void UpdateBanners()
    {
        GoldBannerController goldBanner = FindObjectOfType<GoldBannerController>();
        if (goldBanner != null && goldBanner.getIsAwake())
        {
            goldBanner.OnChangeGoldAmount();
        }
        GemBannerController gemBanner = FindObjectOfType<GemBannerController>();
        if (gemBanner != null && gemBanner.getIsAwake())
        {
            gemBanner.OnChangeGemAmount();
        }
        ScoreBannerController scoreBanner = FindObjectOfType<ScoreBannerController>();
        if (scoreBanner != null && scoreBanner.getIsAwake())
        {
            scoreBanner.OnChangeScoreAmount();
        }
    }

    ///////////////////////////////////////////////////// Network

    /// <summary>
    /// The test answers on a later frame, as a network test does; BeginSetup finishes its own
    /// setup before the match setup goes on.
    /// </summary>
    public void testInternetConnected(bool isFirstTest)
    {
        if (!isFirstTest)
        {
            retryingConnectionText.text = TranslationText.TryingToConnect();
        }
        Invoke("OnInternetTested", 1f);
    }

    void OnInternetTested()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            isWaitingForRetry = false;
            internetRequiredText.text = string.Empty;
            retryingConnectionText.text = string.Empty;
            retryConnectButton.gameObject.SetActive(false);
            NetworkManager.singleton.GetComponent<createGame>().ContinueSetupInternetOn();
        }
        else
        {
            isWaitingForRetry = true;
            internetRequiredText.text = TranslationText.InternetRequiredPleaseCheckYourConnection();
            retryingConnectionText.text = TranslationText.TapToRetry();
            retryConnectButton.gameObject.SetActive(true);
        }
    }

    void RetryConnection()
    {
        retryConnectButton.gameObject.SetActive(false);
        internetRequiredText.text = string.Empty;
        retryingConnectionText.text = string.Empty;
        if (isWaitingForRetry)
        {
            isWaitingForRetry = false;
            testInternetConnected(false);
        }
    }

    ///////////////////////////////////////////////////// Play Games

    public void ShowAchievements()
    {
        PlayGamesController.instance.ShowAchievements();
    }

    public void ShowLeaderboard()
    {
        PlayGamesController.instance.ShowLeaderboard();
    }

    ///////////////////////////////////////////////////// Gold, gems, score

    public int getGold()
    {
        return save.gold;
    }

    public void addGold(int amount)
    {
        save.gold += amount;
        SaveGame();
        UpdateBanners();
    }

    public void subtractGold(int amount)
    {
        save.gold -= amount;
        SaveGame();
        UpdateBanners();
    }

    public int getGems()
    {
        return save.gems;
    }

    public void subtractGems(int amount)
    {
        save.gems -= amount;
        SaveGame();
        UpdateBanners();
    }

    public int getScore()
    {
        return save.score;
    }

    /// <summary>
    /// A loss can take score away. A highest score that passes a new multiple of 500
    /// (up to 5000) unlocks a unit type, and a score that reaches the score of an army slot still
    /// empty for the first time opens a spot; both are announced in the menu.
    /// </summary>
    public void addScore(int amount)
    {
        int previousHighest = save.highestScoreReached;
        save.score += amount;
        if (save.score > save.highestScoreReached)
        {
            save.highestScoreReached = save.score;
        }

        if (Mathf.Min(save.highestScoreReached, 5000) / 500 > Mathf.Min(previousHighest, 5000) / 500)
        {
            displayNewUnitNotification = true;
        }
        for (int i = 2; i < save.gameUnits.Length; i++)
        {
            if (save.gameUnits[i].name == string.Empty && spotUnlockScores[i] > previousHighest && spotUnlockScores[i] <= save.score)
            {
                displayNewSpotNotification = true;
            }
        }
        SaveGame();
        UpdateBanners();
    }

    public int getHighestScoreReached()
    {
        return save.highestScoreReached;
    }

    public int getTotalWins()
    {
        return save.totalWins;
    }

    public void incrementTotalWins()
    {
        save.totalWins++;
        SaveGame();
    }

    public void addFlagsWon(int amount)
    {
        save.flagsWon += amount;
        SaveGame();
    }

    public bool getDisplayNewUnitNotification()
    {
        return displayNewUnitNotification;
    }

    public void setDisplayNewUnitNotification(bool display)
    {
        displayNewUnitNotification = display;
    }

    public bool getDisplayNewSpotNotification()
    {
        return displayNewSpotNotification;
    }

    public void setDisplayNewSpotNotification(bool display)
    {
        displayNewSpotNotification = display;
    }

    ///////////////////////////////////////////////////// Settings

    public int getLanguageIndex()
    {
        return save.languageIndex;
    }

    public void setLanguageIndex(int index)
    {
        save.languageIndex = index;
        SaveGame();
    }

    public bool getMusic()
    {
        return save.music;
    }

    public void setMusic(bool music)
    {
        save.music = music;
        SaveGame();
    }

    ///////////////////////////////////////////////////// Units and exp

    public Unit[] getGameUnits()
    {
        return save.gameUnits;
    }

    public void setGameUnit(Unit unit, int position)
    {
        save.gameUnits[position] = unit;
        SaveGame();
    }

    /// <summary>
    /// Health, speed, damage and range are the exp points spent on them; level counts upgrades.
    /// </summary>
    public void addValueGameUnit(int position, string attribute, float amount)
    {
        Unit unit = save.gameUnits[position];
        if (attribute == "health")
        {
            unit.health += amount;
        }
        else if (attribute == "speed")
        {
            unit.speed += amount;
        }
        else if (attribute == "damage")
        {
            unit.damage += amount;
        }
        else if (attribute == "range")
        {
            unit.range += amount;
        }
        else if (attribute == "level")
        {
            unit.level += (int)amount;
        }
        SaveGame();
    }

    public Exp[] getUnitExp()
    {
        return save.unitExp;
    }

    public void addUnitExpUsed(int typeIndex, float amount)
    {
        save.unitExp[typeIndex].used += amount;
        SaveGame();
    }

    /// <summary>
    /// The battle speed of each unit from its speed points, on the scale Spawner and
    /// UnitAttributesController use for the other stats.
    /// </summary>
    public void SortModifiedSpeed()
    {
        for (int i = 0; i < save.gameUnits.Length; i++)
        {
            Unit unit = save.gameUnits[i];
            UnitInfo info = getUnitInfo(unit.type);
            unit.modifiedSpeed = info.maxSpeedMultiplier * 7.905694f * Mathf.Pow(unit.speed, 0.5f) * info.scaledToActualSpeed + info.minSpeed;
        }
        SaveGame();
    }

    /// <summary>
    /// Swordsman and archer from the start, then one more type each 500 of the highest score, in
    /// model order.
    /// </summary>
    public string[] getTypesUnlocked()
    {
        int count = Mathf.Min(unitTypes.Length, 2 + save.highestScoreReached / 500);
        string[] types = new string[count];
        Array.Copy(unitTypes, types, count);
        return types;
    }

    /// <summary>
    /// The surname lists carry their own leading space where the language puts one.
    /// </summary>
    public string getRandomName()
    {
        string[] firstNames = TranslationText.FirstName();
        string[] surnames = TranslationText.Surname();
        return firstNames[UnityEngine.Random.Range(0, firstNames.Length)] + surnames[UnityEngine.Random.Range(0, surnames.Length)];
    }

    /// <summary>
    /// Tuning of each type. The min values are a unit's stats with no points spent; for the six
    /// types unitClass has, they are its level 1 stats. scaledToActual turns the shown value of
    /// the points into the stat they add. attackSpeed is the wait between attacks.
    /// </summary>
    public UnitInfo getUnitInfo(string type)
    {
        UnitInfo info = new UnitInfo();
        info.maxHealthMultiplier = 1;
        info.maxSpeedMultiplier = 1;
        info.maxDamageMultiplier = 1;
        info.maxRangeMultiplier = 1;
        if (type == "swordsman")
        {
            SetUnitInfo(info, 300, 0.2f, 10, 0.8f, 1f, 0.0005f, 0.05f, 0);
            info.rotationSpeed = 0.3f;
            info.attackSpeed = 3;
        }
        else if (type == "archer")
        {
            SetUnitInfo(info, 100, 0.25f, 3, 2, 0.5f, 0.0005f, 0.02f, 0.005f);
            info.rotationSpeed = 0.4f;
            info.attackSpeed = 2;
        }
        else if (type == "cavalry")
        {
            SetUnitInfo(info, 200, 0.275f, 7, 0.8f, 1f, 0.0006f, 0.04f, 0);
            info.rotationSpeed = 0.2f;
            info.attackSpeed = 2.5f;
        }
        else if (type == "shakespeare")
        {
            SetUnitInfo(info, 200, 0.25f, 7, 0.8f, 1f, 0.0005f, 0.04f, 0);
            info.rotationSpeed = 0.6f;
            info.attackSpeed = 2;
        }
        else if (type == "worker")
        {
            SetUnitInfo(info, 150, 0.3f, 2, 0.8f, 0.7f, 0.0007f, 0.015f, 0);
            info.rotationSpeed = 1;
            info.attackSpeed = 1;
            info.healAmount = 3;
        }
        else if (type == "catapult")
        {
            SetUnitInfo(info, 100, 0.15f, 10, 1.5f, 0.5f, 0.0003f, 0.05f, 0.004f);
            info.rotationSpeed = 0.1f;
            info.attackSpeed = 3;
            info.splashRadius = 0.5f;
        }
        else if (type == "healer")
        {
            // A healer's damage is the health it gives back.
            SetUnitInfo(info, 120, 0.22f, 4, 1.5f, 0.6f, 0.0005f, 0.02f, 0.004f);
            info.rotationSpeed = 0.5f;
            info.attackSpeed = 2.5f;
        }
        else if (type == "ram")
        {
            SetUnitInfo(info, 400, 0.15f, 15, 0.8f, 2f, 0.0003f, 0.07f, 0);
            info.rotationSpeed = 0.1f;
            info.attackSpeed = 4;
        }
        else if (type == "assassin")
        {
            SetUnitInfo(info, 150, 0.35f, 12, 0.8f, 0.7f, 0.0007f, 0.05f, 0);
            info.rotationSpeed = 0.8f;
            info.attackSpeed = 1.5f;
        }
        else if (type == "ballista")
        {
            SetUnitInfo(info, 120, 0.15f, 12, 2.5f, 0.5f, 0.0003f, 0.05f, 0.005f);
            info.rotationSpeed = 0.1f;
            info.attackSpeed = 3.5f;
        }
        else if (type == "mage")
        {
            SetUnitInfo(info, 120, 0.2f, 6, 2, 0.5f, 0.0004f, 0.03f, 0.005f);
            info.rotationSpeed = 0.4f;
            info.attackSpeed = 3;
            info.splashRadius = 0.4f;
        }
        else if (type == "barrel")
        {
            // Its damage is the blast when it dies, over its range.
            SetUnitInfo(info, 60, 0.3f, 40, 1.2f, 0.3f, 0.0007f, 0.1f, 0);
            info.rotationSpeed = 0.3f;
            info.attackSpeed = 3;
        }
        return info;
    }

    void SetUnitInfo(UnitInfo info, float minHealth, float minSpeed, float minDamage, float minRange, float healthScale, float speedScale, float damageScale, float rangeScale)
    {
        info.minHealth = minHealth;
        info.minSpeed = minSpeed;
        info.minDamage = minDamage;
        info.minRange = minRange;
        info.scaledToActualHealth = healthScale;
        info.scaledToActualSpeed = speedScale;
        info.scaledToActualDamage = damageScale;
        info.scaledToActualRange = rangeScale;
    }

    ///////////////////////////////////////////////////// Chests and specials

    public Chest[] getGameChests()
    {
        return save.gameChests;
    }

    /// <summary>
    /// Puts the chest in the first empty slot ("" or "0"), not yet unlocking. False when all four
    /// are full.
    /// </summary>
    public bool addGameChest(string chestType)
    {
        for (int i = 0; i < save.gameChests.Length; i++)
        {
            if (save.gameChests[i].chestType == string.Empty || save.gameChests[i].chestType == "0")
            {
                save.gameChests[i].chestType = chestType;
                save.gameChests[i].startOpeningTime = 0;
                SaveGame();
                return true;
            }
        }
        return false;
    }

    // Seconds each kind of chest takes to unlock.
    public int getWoodenUnlockTime()
    {
        return 300;
    }

    public int getGoldenUnlockTime()
    {
        return 3600;
    }

    public int getVelvetUnlockTime()
    {
        return 10800;
    }

    public int getEyeUnlockTime()
    {
        return 28800;
    }

    public int getLordsUnlockTime()
    {
        return 43200;
    }

    public int getBrightUnlockTime()
    {
        return 86400;
    }

    public Chest getSpecial()
    {
        return save.special;
    }

    public void setSpecialType(string chestType)
    {
        save.special.chestType = chestType;
        SaveGame();
    }

    public void setSpecialTime(int time)
    {
        save.special.startOpeningTime = time;
        SaveGame();
    }

    public Chest getBoughtChest()
    {
        return save.boughtChest;
    }

    public void setBoughtChestType(string chestType)
    {
        save.boughtChest.chestType = chestType;
        SaveGame();
    }

    public PurchaseHistory getPurchaseHistory()
    {
        return save.purchaseHistory;
    }

    public void setPurchaseHistoryBeginners(bool bought)
    {
        save.purchaseHistory.beginners = bought;
        RecordPurchase();
    }

    public void setPurchaseHistoryWarriors(bool bought)
    {
        save.purchaseHistory.warriors = bought;
        RecordPurchase();
    }

    public void setPurchaseHistoryLords(bool bought)
    {
        save.purchaseHistory.lords = bought;
        RecordPurchase();
    }

    /// <summary>
    /// A gem pack paid for: the player gets its gems, and the history adds them and the time of
    /// the purchase.
    /// </summary>
    public void addPurchaseHistoryGems(int gems)
    {
        save.gems += gems;
        save.purchaseHistory.gems += gems;
        RecordPurchase();
        UpdateBanners();
    }

    void RecordPurchase()
    {
        save.purchaseHistory.numberOfPurchases++;
        save.purchaseHistory.mostRecentPurchase = getTimeNow();
        SaveGame();
    }

    ///////////////////////////////////////////////////// Match history

    public List<int> getRecentMatchHistory()
    {
        return save.recentMatchHistory;
    }

    /// <summary>
    /// 1 a win, 0 a draw, -1 a defeat; the newest first.
    /// </summary>
    public void addRecentMatchHistory(int result)
    {
        save.recentMatchHistory.Insert(0, result);
        if (save.recentMatchHistory.Count > recentMatchHistoryLength)
        {
            save.recentMatchHistory.RemoveRange(recentMatchHistoryLength, save.recentMatchHistory.Count - recentMatchHistoryLength);
        }
        SaveGame();
    }
}
