/*
 * Tests Manager, the player's state, through its public methods and through menu taps sent with
 * GameFixture. Every test calls StartMenu first, which resets the engine and gives the test a new
 * temp save folder, so no test sees another's state. The first test saves, then calls StartMenu
 * again on the same folder. That gives a new Manager instance, so whatever comes back must have
 * been read from save.json. The other tests check chest slots, unlocks by score, notification
 * flags and the offline retry, all within one run.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Manager: the player's state, its save file and the rules on it. Each test starts the
/// menu with the host's builder on a fresh engine and its own save folder.
/// </summary>
public class ManagerTests
{
    [Fact]
    public void WhatThePlayerChangesIsThereAgainAfterTheGameStartsAnew()
    {
        string dir = GameFixture.StartMenu();
        Manager first = Manager.instance;
        // A new player: nothing saved yet, the starters named by the army screen, the rest empty.
        Assert.Equal(0, first.getGold());
        Assert.Equal("swordsman", first.getGameUnits()[0].type);
        Assert.Equal("archer", first.getGameUnits()[1].type);
        Assert.NotEqual(string.Empty, first.getGameUnits()[0].name);
        Assert.Equal(string.Empty, first.getGameUnits()[2].name);
        Assert.All(first.getGameChests(), c => Assert.Equal(string.Empty, c.chestType));
        Assert.Equal(12, first.getUnitExp().Length);
        string swordsmanName = first.getGameUnits()[0].name;

        GameFixture.Tap("Canvas/Languages/French");
        GameFixture.Tap("Canvas/MusicToggle");
        // 700 − 200 leaves 500 gold, as checked after the restart.
        first.addGold(700);
        first.subtractGold(200);
        // Gems come in the way a store panel gives them (ChestDisplayController).
        first.subtractGems(-40);
        // A negative subtraction adds 40 gems, then 10 are spent, so 30 remain.
        first.subtractGems(10);
        // The score rises to 600 and falls to 500; the highest score reached stays at 600.
        first.addScore(600);
        first.addScore(-100);
        // 300 experience is given, and 120 of it is recorded as used for the 120 health added just
        // before.
        first.getUnitExp()[0].total = 300;
        first.addValueGameUnit(0, "health", 120);
        first.addUnitExpUsed(0, 120);
        first.addValueGameUnit(1, "level", 1);
        Assert.True(first.addGameChest("golden"));
        // A win and then a loss come back as { -1, 1 }, so the newest result is read first.
        first.addRecentMatchHistory(1);
        first.addRecentMatchHistory(-1);
        first.SaveGame();
        Assert.True(File.Exists(Path.Combine(dir, "save.json")));

        // Giving the same folder makes Manager read the earlier save instead of a new player.
        GameFixture.StartMenu(dir);
        Manager again = Manager.instance;
        Assert.NotSame(first, again);
        Assert.Equal(500, again.getGold());
        Assert.Equal(30, again.getGems());
        Assert.Equal(500, again.getScore());
        Assert.Equal(600, again.getHighestScoreReached());
        Assert.Equal(swordsmanName, again.getGameUnits()[0].name);
        Assert.Equal(120, again.getGameUnits()[0].health);
        Assert.Equal(1, again.getGameUnits()[1].level);
        Assert.Equal(300, again.getUnitExp()[0].total);
        Assert.Equal(120, again.getUnitExp()[0].used);
        Assert.Equal("golden", again.getGameChests()[0].chestType);
        Assert.Equal(new[] { -1, 1 }, again.getRecentMatchHistory().ToArray());
        // 6 is French's position in the menu's language list; TranslationTests checks that the
        // index always equals the button's position.
        Assert.Equal(6, again.getLanguageIndex());
        // The music toggle started on and was tapped once, so it is off.
        Assert.False(again.getMusic());
        // The menu shows them: banners, the music toggle off, the French marker.
        Assert.Equal("500", GameFixture.TextOf("Canvas/Banners/Gold"));
        Assert.Equal("30", GameFixture.TextOf("Canvas/Banners/Gems"));
        Assert.Equal("500", GameFixture.TextOf("Canvas/Banners/Score"));
        Assert.False(GameFixture.Find("Canvas/MusicToggle").GetComponent<Toggle>().isOn);
        Assert.True(GameFixture.Find("Canvas/Languages/French/Marker").GetComponent<Image>().enabled);
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void AFifthChestFindsTheSlotsFullUntilOneIsOpened()
    {
        GameFixture.StartMenu();
        Manager m = Manager.instance;
        Assert.True(m.addGameChest("wooden"));
        Assert.True(m.addGameChest("golden"));
        Assert.True(m.addGameChest("velvet"));
        Assert.True(m.addGameChest("eye"));
        // All four slots are full, so the fifth chest is refused and the slots stay as they were.
        Assert.False(m.addGameChest("lords"));
        Assert.Equal(new[] { "wooden", "golden", "velvet", "eye" }, System.Array.ConvertAll(m.getGameChests(), c => c.chestType));

        // An opened chest leaves "0" in its slot; the next chest goes there.
        m.getGameChests()[1].chestType = "0";
        Assert.True(m.addGameChest("bright"));
        Assert.Equal("bright", m.getGameChests()[1].chestType);
        // The reused slot starts its opening time at 0, not at the opened chest's time.
        Assert.Equal(0, m.getGameChests()[1].startOpeningTime);
    }

    [Fact]
    public void TheUnlockedTypesFollowTheHighestScore()
    {
        GameFixture.StartMenu();
        Manager m = Manager.instance;
        Assert.Equal(new[] { "swordsman", "archer" }, m.getTypesUnlocked());
        // One type unlocks per 500 of highest score, so 499 unlocks nothing and 500 adds cavalry.
        m.addScore(499);
        Assert.Equal(2, m.getTypesUnlocked().Length);
        m.addScore(1);
        Assert.Equal(new[] { "swordsman", "archer", "cavalry" }, m.getTypesUnlocked());
        // A lost score keeps what the highest score unlocked.
        m.addScore(-300);
        Assert.Equal(200, m.getScore());
        Assert.Equal(3, m.getTypesUnlocked().Length);
        // The score goes from 200 to 2500 and the highest score is now 2500, so 2 starters plus 5
        // more types give 7.
        m.addScore(2300);
        Assert.Equal(new[] { "swordsman", "archer", "cavalry", "shakespeare", "worker", "catapult", "healer" }, m.getTypesUnlocked());
        // A score of 11500 would allow 2 + 23 types, but the list stops at the full 12.
        m.addScore(9000);
        Assert.Equal(12, m.getTypesUnlocked().Length);
        Assert.Equal("barrel", m.getTypesUnlocked()[11]);
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void TheNotificationFlagsRiseAtTheThresholds()
    {
        GameFixture.StartMenu();
        Manager m = Manager.instance;
        // The unlock scores are read from the army slots in the scene. Both must be reached below
        // 500 so that the new-unit test after them starts from a highest score under 500.
        int spot2 = GameFixture.Find("ArmyParent/ArmyCanvas/Slot2").GetComponent<UnitDisplayController>().scoreNeededToUnlock;
        int spot3 = GameFixture.Find("ArmyParent/ArmyCanvas/Slot3").GetComponent<UnitDisplayController>().scoreNeededToUnlock;
        Assert.True(spot2 > 1 && spot3 > spot2 && spot3 < 500);

        // A new army spot: the score reaches an empty slot's unlock score for the first time.
        m.addScore(spot2 - 1);
        Assert.False(m.getDisplayNewSpotNotification());
        m.addScore(1);
        Assert.True(m.getDisplayNewSpotNotification());
        m.setDisplayNewSpotNotification(false);
        // Dropping below the unlock score and reaching it again is no first time, so the flag
        // stays down.
        m.addScore(-1);
        m.addScore(1);
        Assert.False(m.getDisplayNewSpotNotification());
        // A slot already holding a unit is no new spot.
        Unit recruit = new Unit();
        recruit.name = "Recruit";
        recruit.type = "archer";
        m.setGameUnit(recruit, 3);
        // This moves the score to exactly Slot3's unlock score.
        m.addScore(spot3 - m.getScore());
        Assert.False(m.getDisplayNewSpotNotification());

        // A new unit type: the highest score passes a multiple of 500.
        m.addScore(499 - m.getScore());
        Assert.False(m.getDisplayNewUnitNotification());
        m.addScore(1);
        Assert.True(m.getDisplayNewUnitNotification());
        m.setDisplayNewUnitNotification(false);
        // The highest score stays at 500, so getting back to 500 passes no new multiple.
        m.addScore(-200);
        m.addScore(200);
        Assert.False(m.getDisplayNewUnitNotification());
        // 1000 is the next multiple of 500, so the flag rises again.
        m.addScore(500);
        Assert.True(m.getDisplayNewUnitNotification());
    }

    [Fact]
    public void WithoutANetworkTheRetryButtonTestsAgain()
    {
        GameFixture.StartMenu();
        // networkDeviceOff is static, so the finally puts the network back even when an assertion
        // fails. Without it, later tests in the same run would start offline.
        try
        {
            Application.networkDeviceOff = true;
            GameFixture.Tap("Canvas/BattleButton");
            // 1.5 s of game time covers the one-second internet test.
            GameFixture.Run(1.5f);
            Assert.Equal(TranslationText.InternetRequiredPleaseCheckYourConnection(), GameFixture.TextOf("Manager/ConnectionCanvas/InternetRequiredText"));
            Assert.Equal(TranslationText.TapToRetry(), GameFixture.TextOf("Manager/ConnectionCanvas/RetryingConnectionText"));
            OfflineGameController offline = GameFixture.Find("NetworkManager").GetComponent<OfflineGameController>();
            Assert.False(offline.enabled);

            // Still no network: the retry shows the same message again.
            GameFixture.Tap("Manager/ConnectionCanvas/RetryConnectButton");
            // Right after the tap the text already reads "trying", before the new test's result
            // arrives.
            Assert.Equal(TranslationText.TryingToConnect(), GameFixture.TextOf("Manager/ConnectionCanvas/RetryingConnectionText"));
            GameFixture.Run(1.5f);
            Assert.True(GameFixture.Find("Manager/ConnectionCanvas/RetryConnectButton").activeSelf);
            Assert.False(offline.enabled);

            Application.networkDeviceOff = false;
            GameFixture.Tap("Manager/ConnectionCanvas/RetryConnectButton");
            GameFixture.Run(1.5f);
            Assert.False(GameFixture.Find("Manager/ConnectionCanvas/RetryConnectButton").activeSelf);
            Assert.Equal(string.Empty, GameFixture.TextOf("Manager/ConnectionCanvas/InternetRequiredText"));
            // A new player's score sends the setup on to a bot match.
            Assert.True(offline.enabled);
            Assert.False(GameFixture.Find("NetworkManager").GetComponent<createGame>().isOnlineMatch);
            GameFixture.NoScriptErrors();
        }
        finally
        {
            Application.networkDeviceOff = false;
        }
    }
}
