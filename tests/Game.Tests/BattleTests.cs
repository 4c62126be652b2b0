using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// A battle against the bot: from the menu's battle button to MainGame, the fight, the
/// three ways a match ends, the end screen and back to the menu.
/// </summary>
public class BattleTests
{
    const string End = "EndGameCanvas/";

    static string ActiveScene
    {
        get { return SceneManager.GetActiveScene().name; }
    }

    static List<UnitController> Units(bool bot)
    {
        return UnityEngine.Object.FindObjectsOfType<UnitController>().Where(u => u.isBot == bot).ToList();
    }

    /// <summary>
    /// A player with this score and army (saved slots) presses the battle button; three lost
    /// matches make it a bot match at once. Frames run until MainGame's spawners have placed the
    /// first units, before those units' own Start; botTypes then fixes the bot's roll of types.
    /// </summary>
    static void EnterBattle(int score, string[] army, string[] botTypes = null, int chests = 0)
    {
        GameFixture.StartMenu();
        Manager.instance.addScore(score);
        for (int i = 0; i < chests; i++)
        {
            Manager.instance.addGameChest("golden");
        }
        for (int i = 0; i < 3; i++)
        {
            Manager.instance.addRecentMatchHistory(-1);
        }
        for (int i = 0; army != null && i < army.Length; i++)
        {
            Manager.instance.setGameUnit(new Unit { name = "U" + i, type = army[i] }, i);
        }
        GameFixture.Tap("Canvas/BattleButton");
        for (int i = 0; i < 1500 && ActiveScene != "MainGame"; i++)
        {
            EngineHost.Step();
        }
        Assert.Equal("MainGame", ActiveScene);
        EngineHost.Step();
        List<UnitController> bots = Units(true);
        for (int i = 0; botTypes != null && i < botTypes.Length; i++)
        {
            bots[i].unitType = botTypes[i];
        }
        GameFixture.Run(0.1f);
    }

    /// <summary>Puts a unit at (x, z) with no path, as if it had been stopped there; a bot stops roaming.</summary>
    static UnitController Place(UnitController u, float x, float z)
    {
        u.transform.position = new Vector3(x, 0, z);
        u.GetComponent<UnitMoving>().OnTouchBegin(u.transform.position);
        u.GetComponent<BotMovementController>().enabled = false;
        return u;
    }

    /// <summary>A finger drag on the movement camera's view from one world point over others (x, z pairs).</summary>
    static void Drag(params float[] xz)
    {
        for (int i = 0; i < xz.Length; i += 2)
        {
            GameFixture.Touch(i == 0 ? "begin" : (i == xz.Length - 2 ? "end" : "move"), 960 + 100 * xz[i], 540 + 100 * xz[i + 1]);
        }
    }

    /// <summary>Runs the time, collecting the pop-up texts (damage, heal, bonus) each unit shows meanwhile.</summary>
    static Dictionary<UnitController, List<string>> Watch(float seconds, Dictionary<UnitController, List<string>> seen = null)
    {
        seen = seen ?? new Dictionary<UnitController, List<string>>();
        for (float t = 0; t < seconds; t += 0.1f)
        {
            GameFixture.Run(0.1f);
            foreach (Text text in UnityEngine.Object.FindObjectsOfType<Text>().Where(x => x.name.EndsWith("Text(Clone)")))
            {
                UnitController u = text.GetComponentInParent<UnitController>();
                if (!seen.ContainsKey(u))
                {
                    seen[u] = new List<string>();
                }
                if (!seen[u].Contains(text.text))
                {
                    seen[u].Add(text.text);
                }
            }
        }
        return seen;
    }

    static string Achievements()
    {
        TextWriter console = Console.Out;
        StringWriter written = new StringWriter();
        Console.SetOut(written);
        try
        {
            Manager.instance.ShowAchievements();
        }
        finally
        {
            Console.SetOut(console);
        }
        return written.ToString();
    }

    [Fact]
    public void BattleButtonNeedsTheNetworkThenStartsTheBotMatchWithBothArmies()
    {
        GameFixture.StartMenu();
        Application.networkDeviceOff = true;
        try
        {
            GameFixture.Tap("Canvas/BattleButton");
            GameFixture.Run(12);
        }
        finally
        {
            Application.networkDeviceOff = false;
        }
        Assert.Equal("HunterMenu2", ActiveScene);
        Assert.Equal(TranslationText.InternetRequiredPleaseCheckYourConnection(), Manager.instance.internetRequiredText.text);
        Assert.True(Manager.instance.retryConnectButton.gameObject.activeInHierarchy);

        // With the network back, the retry goes on to the bot match.
        GameFixture.Tap(Driver.PathOf(Manager.instance.retryConnectButton.gameObject));
        for (int i = 0; i < 15 && ActiveScene != "MainGame"; i++)
        {
            GameFixture.Run(1);
        }
        Assert.Equal("MainGame", ActiveScene);
        GameFixture.Run(12);
        GameFixture.NoScriptErrors();
        // A new player's army: the swordsman and the archer the menu gave; the bot's at score 0: two.
        Assert.Equal(new[] { "archer", "swordsman" }, Units(false).Select(u => u.unitType).OrderBy(t => t).ToArray());
        Assert.Equal(2, Units(true).Count);
        foreach (UnitController u in Units(false))
        {
            Assert.Equal("myUnit", u.tag);
            Assert.InRange(u.transform.position.z, -4f, -3f);
        }
        Assert.True(Units(true).All(u => u.tag == "Unit"));

        // All our units slain: defeat, no chest, and below a score of 800 no score is lost.
        foreach (UnitController u in Units(false))
        {
            u.GetComponent<UnitHealth>().takeDamage(100000);
        }
        GameFixture.Run(2);
        GameFixture.Tap(End + "ReturnButton");
        Assert.Equal(TranslationText.Defeat(), GameFixture.TextOf(End + "VictoryText"));
        Assert.Equal(TranslationText.ThisIsADarkDayAllOurTroopsLieSlain(), GameFixture.TextOf(End + "WinTypeText"));
        Assert.True(GameFixture.Find(End + "ChestFlag/ParentChest/CancelImage").GetComponent<Image>().enabled);
        Assert.Equal(0, Manager.instance.getScore());
        Assert.Equal(-1, Manager.instance.getRecentMatchHistory()[0]);
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void ArmiesComeFiveAtFirstThenAsReinforcements()
    {
        // Seven saved units; the bot's size follows the score (3000: eight, less one after losses).
        EnterBattle(3000, new[] { "swordsman", "archer", "cavalry", "shakespeare", "worker", "healer", "mage" });
        HashSet<UnitController> player = new HashSet<UnitController>(Units(false));
        HashSet<UnitController> bot = new HashSet<UnitController>(Units(true));
        Assert.Equal(5, player.Count);
        Assert.Equal(5, bot.Count);
        // Each unit is counted as it comes, before and after the recount at 4 s.
        Assert.Equal(5, GameState.instance.getLocalPlayerUnitsAlive());
        Assert.Equal(5, GameState.instance.getRemotePlayerUnitsAlive());
        for (float t = 0; t < 45; t += 0.5f)
        {
            GameFixture.Run(0.5f);
            player.UnionWith(Units(false));
            bot.UnionWith(Units(true));
            if (t < 19)
            {
                Assert.Equal(5, player.Count);
            }
            if (t == 18.5f)
            {
                // The first reinforcement is counted too, after the recount at 4 s.
                int counted = 0;
                for (int i = 0; i < 500 && Units(false).All(player.Contains); i++)
                {
                    counted = GameState.instance.getLocalPlayerUnitsAlive();
                    EngineHost.Step();
                }
                EngineHost.Step();
                Assert.Equal(counted + 1, GameState.instance.getLocalPlayerUnitsAlive());
            }
        }
        Assert.Equal(7, player.Count);
        Assert.Equal(7, bot.Count);
        // Each bot unit has its own roll of stats.
        Assert.Equal(7, bot.Select(u => u.unitType + u.GetComponent<UnitHealth>().maxHealth + u.GetComponent<UnitAttack>().attackDamage).Distinct().Count());
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void AWinningStrongPlayerMeetsABotArmyOfAtMostNine()
    {
        // Score 4000 gives the bot nine units; six wins in a row would add one more, but nine is the most.
        GameFixture.StartMenu();
        Manager.instance.addScore(4000);
        for (int i = 0; i < 6; i++)
        {
            Manager.instance.addRecentMatchHistory(1);
        }
        GameFixture.Tap("Canvas/BattleButton");
        for (int i = 0; i < 5000 && ActiveScene != "MainGame"; i++)
        {
            EngineHost.Step();
        }
        GameFixture.Run(2);
        Assert.Equal(5, Units(true).Count);
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void UnitsFightWithTheirBonusesHealSlowResistBlastAndAllSlainEndsTheMatch()
    {
        EnterBattle(1500, new[] { "shakespeare", "archer", "mage", "cavalry", "healer" }, new[] { "cavalry", "worker", "swordsman", "assassin", "barrel" });
        List<UnitController> p = Units(false);
        List<UnitController> b = Units(true);
        Place(p[0], -6, -0.4f);
        Place(b[0], -6, 0.4f);
        Place(p[1], -3, -0.4f);
        Place(b[1], -3, 0.4f);
        Place(p[2], 0, -1);
        Place(b[2], 0, 0.4f);
        Place(b[4], 0.5f, 0.4f);
        Place(p[3], 6, -3);
        Place(b[3], 6, 0.5f);
        Place(p[4], -4.5f, -2);
        GameFixture.Run(0.1f);
        // The healer is steered next to the shakespeare; the cavalry's drag ends on the assassin, so it follows and charges it.
        Drag(-4.5f, -2, -5, -1.8f, -5.5f, -1.5f, -6, -1.2f);
        Drag(6, -3, 6, -2, 6, -1, 6, 0.5f);
        Assert.Same(b[3].gameObject, p[3].GetComponent<UnitMoving>().localUnitFollowing);
        Dictionary<UnitController, List<string>> seen = Watch(20);
        Assert.InRange(Vector3.Distance(p[4].transform.position, new Vector3(-6, 0, -1.2f)), 0, 0.3f);

        Assert.Contains(TranslationText.Mounted() + " +50%", seen[p[0]]);
        Assert.Contains(TranslationText.LightArmour() + " +50%", seen[p[1]]);
        Assert.Contains(TranslationText.Ranged() + " +50%", seen[b[1]]);
        Assert.Contains(TranslationText.Charging() + " +60%", seen[p[3]]);
        Assert.Contains(seen[p[0]], text => text.StartsWith("+"));
        // The mage's splash hurts both bots it stands by, and slows them.
        Assert.Contains(TranslationText.Slowed(), seen[b[2]].Concat(seen[b[4]]));
        Assert.True(b[2].GetComponent<UnitHealth>().currentHealth < b[2].GetComponent<UnitHealth>().maxHealth);
        Assert.True(b[4].GetComponent<UnitHealth>().currentHealth < b[4].GetComponent<UnitHealth>().maxHealth);

        // Two hits within a second: the assassin resists the second.
        UnitHealth assassin = b[3].GetComponent<UnitHealth>();
        while (assassin.isResistant)
        {
            EngineHost.Step();
        }
        float before = assassin.currentHealth;
        assassin.takeDamage(1);
        assassin.takeDamage(1);
        Assert.Equal(before - 1, assassin.currentHealth);
        Assert.Contains(TranslationText.Resisted(), Watch(0.2f)[b[3]]);

        // The barrel blows up three seconds after it dies and hurts whoever stands by it.
        UnitHealth swordsman = b[2].GetComponent<UnitHealth>();
        if (!b[4].isDead)
        {
            b[4].GetComponent<UnitHealth>().takeDamage(100000);
        }
        string blast = Mathf.Round(b[4].GetComponent<UnitAttack>().attackDamage).ToString();
        Assert.Contains(blast, Watch(3.5f)[b[2]]);

        // The last enemy slain ends the match: victory.
        Watch(1.1f);
        foreach (UnitController u in Units(true).Where(u => !u.isDead))
        {
            u.GetComponent<UnitHealth>().takeDamage(100000);
        }
        GameFixture.Run(3);
        Assert.Equal(TranslationText.Victory(), GameFixture.TextOf(End + "VictoryText"));
        Assert.Equal(TranslationText.TheEnemyIsSlainRejoice(), GameFixture.TextOf(End + "WinTypeText"));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void AUnitStrikesOnceTurnedEvenAcrossNorthAndFlanksATargetThatFacesAnotherWay()
    {
        EnterBattle(1500, new[] { "swordsman", "swordsman", "swordsman" }, new[] { "ram", "swordsman" });
        List<UnitController> p = Units(false);
        List<UnitController> b = Units(true);
        for (int i = 2; i < b.Count; i++)
        {
            Place(b[i], b[i].transform.position.x < 0 ? -7 : 7, 4);
        }
        // A ram faced by one swordsman and struck on its side by another: only that one flanks.
        // A target to the east: the spine turns to north.
        Place(p[0], -2, -0.4f);
        Place(b[0], -2, 0.4f);
        Place(p[2], -1.4f, 0.4f);
        Place(p[1], 2, -2);
        Place(b[1], 2.6f, -2);
        Dictionary<UnitController, List<string>> seen = Watch(6);
        Assert.DoesNotContain(TranslationText.Flanking() + " +25%", seen[p[0]]);
        Assert.Contains(TranslationText.Flanking() + " +25%", seen[p[2]]);
        Assert.True(b[1].GetComponent<UnitHealth>().currentHealth < b[1].GetComponent<UnitHealth>().maxHealth);
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void ADragEndsWellPastItsLastMarkerOrOnAUnitByAHouse()
    {
        EnterBattle(0, null);
        List<UnitController> b = Units(true);
        UnitMoving moving = Place(Units(false)[0], 0, -2).GetComponent<UnitMoving>();
        // A zigzag of more points than there are markers, then the finger lifts.
        moving.OnTouchBegin(new Vector3(0, 0, -2));
        for (int i = 0; i < 260; i++)
        {
            moving.OnTouchMove(new Vector3(0.3f * (i % 2), 0, -1.5f));
        }
        moving.OnTouchEnd(new Vector3(0.3f, 0, -1.5f));
        Assert.Equal(250, moving.arrayPathMarker.Count(m => m != null));

        // A drag that ends at once by a house, on the enemy next to it: no marker, the unit follows it.
        Place(b[0], -3.2f, 1.2f);
        moving.OnTouchBegin(moving.transform.position);
        moving.OnTouchEnd(new Vector3(-3.35f, 0, 1.2f));
        Assert.Same(b[0].gameObject, moving.localUnitFollowing);
        GameFixture.Run(0.1f);
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void FlagCarriedHomeWinsAndTheEndScreenCountsUpStoresTheChestAndReturnsToTheMenu()
    {
        EnterBattle(0, null);
        int gold = Manager.instance.getGold();
        List<UnitController> b = Units(true);
        Place(b[0], -7, 4);
        Place(b[1], 7, 4);
        UnitController swordsman = Units(false).First(u => u.unitType == "swordsman");
        Place(swordsman, 0, 2.6f);
        GameFixture.Run(0.1f);
        // To the enemy flag, then home with it.
        Drag(0, 2.6f, 0, 3, 0, 3.4f);
        GameFixture.Run(6);
        Assert.True(swordsman.isCarryingFlag);
        FlagController flag = swordsman.GetComponentInChildren<FlagController>();
        Assert.True(flag.isBot);
        Vector3 p = swordsman.transform.position;
        Drag(p.x, p.z, 0, 2, 0, 0, 0, -2, 0, -3.4f);
        for (int i = 0; i < 60 && !Manager.instance.getGameChests().Any(c => c.chestType == "wooden"); i++)
        {
            GameFixture.Run(1);
        }
        Assert.Equal(TranslationText.Victory(), GameFixture.TextOf(End + "VictoryText"));
        Assert.Equal(TranslationText.WeHaveCapturedTheEnemyFlag(), GameFixture.TextOf(End + "WinTypeText"));
        Assert.True(GameFixture.Find(End + "CapturedFlag").GetComponent<Image>().enabled);
        Assert.Equal(1, Manager.instance.getTotalWins());
        int score = Manager.instance.getScore();
        Assert.InRange(score, 36, 46);
        int won = Manager.instance.getGold() - gold;
        // 2..4 gold and the log of the new score
        int log = Mathf.FloorToInt(Mathf.Log(score + 10));
        Assert.InRange(won, 2 + log, 4 + log);
        string achievements = Achievements();
        Assert.Contains(GPGSIds.achievement_capture_the_flag_wswordsman + ": unlocked", achievements);
        AudioSource music = GameFixture.Find("Player(Clone)/Music").GetComponent<AudioSource>();
        Assert.Same(GameFixture.Find("Player(Clone)").GetComponent<musicController>().victoryMusic, music.clip);

        // The count-up: gold, then score from the old value, then the chest it stored.
        GameFixture.Run(4.5f);
        Assert.Equal(won.ToString(), GameFixture.TextOf(End + "GoldFlag/GoldText"));
        Assert.NotEqual(score.ToString(), GameFixture.TextOf(End + "ScoreFlag/ScoreText"));
        GameFixture.Run(6);
        Assert.Equal(score.ToString(), GameFixture.TextOf(End + "ScoreFlag/ScoreText"));
        Assert.Equal(TranslationText.WoodenChest(), GameFixture.TextOf(End + "ChestFlag/ChestText"));
        Assert.True(GameFixture.Find(End + "ChestFlag/ParentChest/WoodenChest").activeSelf);

        // The return button: the loading screen, then the menu with the new values.
        GameFixture.Tap(End + "ReturnButton");
        GameFixture.Tap(End + "ReturnButton");
        GameFixture.Run(3);
        Assert.Equal("HunterMenu2", ActiveScene);
        GameFixture.Run(3);
        Assert.Equal(score.ToString(), GameFixture.TextOf("Canvas/Banners/Score"));
        Assert.Equal(Manager.instance.getGold().ToString(), GameFixture.TextOf("Canvas/Banners/Gold"));
        GameFixture.NoScriptErrors();
    }

    /// <summary>The two armies stay apart until the five-minute clock runs out; the last minute is shown.</summary>
    static void WaitForTheClock(Action beforeTheEnd)
    {
        foreach (UnitController bot in Units(true))
        {
            Place(bot, bot.transform.position.x < 0 ? -7 : 7, 4);
        }
        GameFixture.Run(235);
        Assert.Equal("", GameFixture.TextOf("MatchTimerCanvas/MatchTimerText"));
        GameFixture.Run(10);
        Assert.Matches("^0:5[0-9]$", GameFixture.TextOf("MatchTimerCanvas/MatchTimerText"));
        beforeTheEnd();
        GameFixture.Run(56);
        GameFixture.Tap(End + "ReturnButton");
    }

    [Fact]
    public void TheClockEndsTheMatchWithMoreUnitsLeftOrADraw()
    {
        EnterBattle(0, null);
        WaitForTheClock(() => { });
        Assert.Equal(TranslationText.Draw(), GameFixture.TextOf(End + "VictoryText"));
        Assert.Equal(TranslationText.BothArmiesAreExhaustedWeCannotGoOn(), GameFixture.TextOf(End + "WinTypeText"));
        Assert.Equal("wooden", Manager.instance.getGameChests()[0].chestType);
        Assert.Same(GameFixture.Find("Player(Clone)").GetComponent<musicController>().drawMusic, GameFixture.Find("Player(Clone)/Music").GetComponent<AudioSource>().clip);

        // One enemy fewer when the time is up wins; with the chest slots full no chest is stored.
        EnterBattle(0, null, null, 4);
        WaitForTheClock(() => Units(true)[0].GetComponent<UnitHealth>().takeDamage(100000));
        Assert.Equal(TranslationText.Victory(), GameFixture.TextOf(End + "VictoryText"));
        Assert.Equal(TranslationText.ExhaustionHasClaimedTheEnemy(), GameFixture.TextOf(End + "WinTypeText"));
        Assert.Equal(TranslationText.ChestSlotsFull(), GameFixture.TextOf(End + "ChestFlag/ChestText"));
        Assert.True(GameFixture.Find(End + "ChestFlag/ParentChest/CancelImage").GetComponent<Image>().enabled);
        Assert.True(Manager.instance.getGameChests().All(c => c.chestType == "golden"));
        Assert.Contains(GPGSIds.achievement_win_by_attrition + ": unlocked", Achievements());
        GameFixture.NoScriptErrors();
    }
}
