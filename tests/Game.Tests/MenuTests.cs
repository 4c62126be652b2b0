/*
 * Exercises the menu scene's features through the host's taps, touches and game time: banners,
 * language, music, army slots, the unit attributes screen, notifications, tutorial hints, camera
 * swipes, troop selection and unitClass stats. A setting is made, then GameFixture.StartMenu on
 * the same data folder restarts the engine to prove it was saved. ReturnToMenu instead reloads
 * only the scene, the way a finished match comes back, so that score-driven notifications and
 * hints refresh. Most tests finish with NoScriptErrors so a logged script exception also fails
 * them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu's jobs, run on the host's HunterMenu2 through the host's taps and touches.</summary>
public class MenuTests
{
    const string Attributes = "ArmyParent/UnitAttributesCanvas";

    static bool Shown(string path)
    {
        return GameFixture.Find(path).activeInHierarchy;
    }

    /// <summary>
    /// Markers and cancel images are switched by enabling the Image component, not by hiding the
    /// object, so Shown would not see the change.
    /// </summary>
    static bool ImageOn(string path)
    {
        return GameFixture.Find(path).GetComponent<Image>().enabled;
    }

    /// <summary>Back to the menu, as the end of a match does.</summary>
    static void ReturnToMenu()
    {
        // Reloading the scene keeps the engine and Manager, unlike StartMenu, which resets the
        // engine.
        SceneManager.LoadScene("HunterMenu2");
        GameFixture.Run(0.5f);
    }

    [Fact]
    public void StartShowsTheBannersClearsTheLoadingScreenAndKeepsTheSave()
    {
        string dir = GameFixture.StartMenu();
        // The loading screen is up right after start and is gone within 3 seconds.
        Assert.True(Shown("NetworkManager/LoadingScreen"));
        GameFixture.Run(3);
        Assert.False(Shown("NetworkManager/LoadingScreen"));
        Assert.Equal("0", GameFixture.TextOf("Canvas/Banners/Gold"));
        Assert.Equal("0", GameFixture.TextOf("Canvas/Banners/Gems"));
        Assert.Equal("0", GameFixture.TextOf("Canvas/Banners/Score"));

        Manager.instance.addGold(250);
        // A negative amount adds gems: 0 - (-15) leaves 15.
        Manager.instance.subtractGems(-15);
        Manager.instance.addScore(40);
        // The copy banners update right away, without a restart.
        Assert.Equal("250", GameFixture.TextOf("Canvas/BannersCopy/Gold"));
        Assert.Equal("40", GameFixture.TextOf("Canvas/BannersCopy/Score"));

        // Same folder, so the restart reads back 250 gold, 15 gems and a score of 40.
        GameFixture.StartMenu(dir);
        GameFixture.Run(1);
        Assert.Equal("250", GameFixture.TextOf("Canvas/Banners/Gold"));
        Assert.Equal("15", GameFixture.TextOf("Canvas/Banners/Gems"));
        Assert.Equal("40", GameFixture.TextOf("Canvas/Banners/Score"));
        Assert.Equal("15", GameFixture.TextOf("Canvas/BannersCopy/Gems"));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void ALanguageButtonMarksItselfAndItsLanguageIsKeptFromTheLoadingScreenOn()
    {
        string dir = GameFixture.StartMenu();
        GameFixture.Run(0.5f);
        Assert.True(ImageOn("Canvas/Languages/English/Marker"));
        Assert.False(ImageOn("Canvas/Languages/Spanish/Marker"));

        GameFixture.Tap("Canvas/Languages/Spanish");
        // The tap moves the marker at once.
        Assert.True(ImageOn("Canvas/Languages/Spanish/Marker"));
        GameFixture.Tap("ArmyParent/ArmyCanvas/Slot1");
        // The attributes screen shows the unit type in the chosen language right away.
        Assert.Equal("Arquero", GameFixture.TextOf(Attributes + "/Name/UnitType"));

        GameFixture.StartMenu(dir);
        // After the restart the loading screen already uses the saved language, before the menu
        // runs.
        Assert.Equal("Cargando", GameFixture.TextOf("NetworkManager/LoadingScreen/LoadingText"));
        Assert.Contains(GameFixture.TextOf("NetworkManager/LoadingScreen/MessageText"), TranslationText2.LoadingMessageTranslations[20]);
        GameFixture.Run(0.5f);
        // The loading message comes from the translation row with this same index, 20.
        Assert.Equal(20, Manager.instance.getLanguageIndex());
        Assert.True(ImageOn("Canvas/Languages/Spanish/Marker"));
        Assert.False(ImageOn("Canvas/Languages/English/Marker"));
        // The English-only object is hidden when another language is chosen.
        Assert.False(Shown("Canvas/EnglishOnly"));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void TheMusicToggleSwitchesTheMenuMusicAndIsKept()
    {
        string dir = GameFixture.StartMenu();
        GameFixture.Run(0.5f);
        Assert.True(GameFixture.Find("Canvas/MenuMusic").GetComponent<AudioSource>().enabled);
        Assert.False(ImageOn("Canvas/MusicToggle/CancelImage"));

        GameFixture.Tap("Canvas/MusicToggle");
        Assert.False(GameFixture.Find("Canvas/MenuMusic").GetComponent<AudioSource>().enabled);
        Assert.True(ImageOn("Canvas/MusicToggle/CancelImage"));

        GameFixture.StartMenu(dir);
        GameFixture.Run(0.5f);
        // After the restart the toggle reads off and the music stays disabled, so the choice was
        // saved.
        Assert.False(GameFixture.Find("Canvas/MusicToggle").GetComponent<Toggle>().isOn);
        Assert.False(GameFixture.Find("Canvas/MenuMusic").GetComponent<AudioSource>().enabled);
        Assert.True(ImageOn("Canvas/MusicToggle/CancelImage"));

        GameFixture.Tap("Canvas/MusicToggle");
        // A second tap turns music on again in Manager as well as in the scene.
        Assert.True(Manager.instance.getMusic());
        Assert.True(GameFixture.Find("Canvas/MenuMusic").GetComponent<AudioSource>().enabled);
        Assert.False(ImageOn("Canvas/MusicToggle/CancelImage"));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void TheArmyGetsItsStartersAndASlotUnlocksForGoldOnceItsScoreIsReached()
    {
        string dir = GameFixture.StartMenu();
        GameFixture.Run(0.5f);
        Unit[] units = Manager.instance.getGameUnits();
        // A new save starts with a swordsman in slot 0 and an archer in slot 1, each with a name.
        Assert.Equal("swordsman", units[0].type);
        Assert.Equal("archer", units[1].type);
        Assert.NotEqual(string.Empty, units[0].name);
        Assert.NotEqual(string.Empty, units[1].name);
        Assert.True(Shown("ArmyParent/ArmyCanvas/Slot1/MenuUnit/archer"));
        Assert.False(Shown("ArmyParent/ArmyCanvas/Slot1/MenuUnit/swordsman"));
        // Slot 2 is locked at a score of 0.
        Assert.True(ImageOn("ArmyParent/ArmyCanvas/Slot2/CancelImage"));

        Manager.instance.addScore(30);
        GameFixture.StartMenu(dir);
        GameFixture.Run(0.5f);
        // A score of 30 unlocks slot 2 for 300 gold, but slot 3 stays locked.
        Assert.False(ImageOn("ArmyParent/ArmyCanvas/Slot2/CancelImage"));
        Assert.Equal(TranslationText.Unlock(), GameFixture.TextOf("ArmyParent/ArmyCanvas/Slot2/Text"));
        Assert.Equal("300", GameFixture.TextOf("ArmyParent/ArmyCanvas/Slot2/Text/Cost"));
        Assert.True(ImageOn("ArmyParent/ArmyCanvas/Slot3/CancelImage"));

        GameFixture.Tap("ArmyParent/ArmyCanvas/Slot2");
        Assert.Equal(TranslationText.NotEnoughGold(), GameFixture.TextOf("ArmyParent/ArmyCanvas/Slot2/Text"));
        Manager.instance.addGold(350);
        GameFixture.Tap("ArmyParent/ArmyCanvas/Slot2");
        Assert.Equal(TranslationText.TapToConfirm(), GameFixture.TextOf("ArmyParent/ArmyCanvas/Slot2/Text"));
        // With 350 gold the first tap only asks for confirmation.
        Assert.Equal(350, Manager.instance.getGold());
        GameFixture.Tap("ArmyParent/ArmyCanvas/Slot2");
        // The confirmed purchase costs 300 (350 - 300 = 50), names a unit for slot 2 and opens the
        // recruit picker.
        Assert.Equal(50, Manager.instance.getGold());
        Assert.NotEqual(string.Empty, Manager.instance.getGameUnits()[2].name);
        Assert.True(Shown("ArmyParent/SelectNewUnitCanvas"));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void TheAttributesScreenSpendsExpAndUpgradesAndDismissesItsUnit()
    {
        string dir = GameFixture.StartMenu();
        GameFixture.Run(0.5f);
        Unit archer = Manager.instance.getGameUnits()[1];
        GameFixture.Tap("ArmyParent/ArmyCanvas/Slot1");
        Assert.Equal(archer.name, GameFixture.TextOf(Attributes + "/Name"));
        Assert.Equal("Archer", GameFixture.TextOf(Attributes + "/Name/UnitType"));

        // No exp yet: + is refused.
        GameFixture.Tap(Attributes + "/HealthBar/Plus");
        // With no exp the plus tap leaves health at 0.
        Assert.Equal(0, Manager.instance.getGameUnits()[1].health);

        Exp exp = Manager.instance.getUnitExp()[1];
        exp.total = 400;
        // The cost text is negative, so it is negated; with 400 exp one plus sets health and
        // exp.used to that cost.
        int cost = -int.Parse(GameFixture.TextOf(Attributes + "/HealthBar/XPCost"));
        GameFixture.Tap(Attributes + "/HealthBar/Plus");
        Assert.Equal(cost, Manager.instance.getGameUnits()[1].health);
        Assert.Equal(cost, exp.used);
        Assert.Equal((400 - cost).ToString(), GameFixture.TextOf(Attributes + "/Name/ExpAvailable"));
        // The bar's filled part grows above zero width once health is bought.
        Assert.True(GameFixture.Find(Attributes + "/HealthBar/Max/Current").GetComponent<RectTransform>().sizeDelta.x > 0);
        GameFixture.Tap(Attributes + "/HealthBar/Minus");
        Assert.True(Manager.instance.getGameUnits()[1].health < cost);
        // Minus lowers health and refunds exp, so used tracks health while health is the only stat
        // bought.
        Assert.Equal(Manager.instance.getGameUnits()[1].health, exp.used);

        foreach (string bar in new[] { "SpeedBar", "DamageBar", "RangeBar" })
        {
            float used = exp.used;
            GameFixture.Tap(Attributes + "/" + bar + "/Plus");
            Assert.True(exp.used > used, bar);
        }
        Unit spent = Manager.instance.getGameUnits()[1];
        Assert.True(spent.speed > 0 && spent.damage > 0 && spent.range > 0);
        // Setting total to used leaves no exp available, so the next plus must leave damage
        // unchanged.
        exp.total = exp.used;
        float damage = spent.damage;
        GameFixture.Tap(Attributes + "/DamageBar/Plus");
        Assert.Equal(damage, Manager.instance.getGameUnits()[1].damage);

        // The upgrade waits for a highest score of 1200.
        Assert.False(Shown(Attributes + "/Upgrade/Picture"));
        // The upgrade is locked below a highest score of 1200: the host reports the tap as not
        // handled.
        Assert.EndsWith("does not respond to a tap", GameFixture.TryTap(Attributes + "/Upgrade"));
        Manager.instance.addScore(1200);
        Manager.instance.addGold(600);
        GameFixture.StartMenu(dir);
        GameFixture.Run(0.5f);
        // After the restart the attributes screen's upgrade acts on unit 0, as the level checks on
        // getGameUnits()[0] show.
        GameFixture.Tap(Attributes + "/Upgrade");
        Assert.Equal(TranslationText.TapToConfirm(), GameFixture.TextOf(Attributes + "/Upgrade/Text"));
        GameFixture.Tap(Attributes + "/Upgrade");
        Assert.Equal(1, Manager.instance.getGameUnits()[0].level);
        // The confirmed upgrade leaves 100 of the 600 gold and raises unit 0 to level 1.
        Assert.Equal(100, Manager.instance.getGold());
        // The next level asks to be confirmed again.
        Manager.instance.addGold(1000);
        GameFixture.Tap(Attributes + "/Upgrade");
        // With 1100 gold the next level asks for confirmation again and does not upgrade on the
        // first tap.
        Assert.Equal(TranslationText.TapToConfirm(), GameFixture.TextOf(Attributes + "/Upgrade/Text"));
        Assert.Equal(1, Manager.instance.getGameUnits()[0].level);
        Manager.instance.subtractGold(1000);
        GameFixture.Tap(Attributes + "/Upgrade");
        // With 100 gold the tap is refused.
        Assert.Equal(TranslationText.NotEnoughGold(), GameFixture.TextOf(Attributes + "/Upgrade/Text"));

        // Dismiss opens the recruit picker; the recruit picked takes the slot and its level.
        GameFixture.Tap(Attributes + "/Dismiss");
        Assert.False(Shown(Attributes));
        string recruit = GameFixture.TextOf("ArmyParent/SelectNewUnitCanvas/Recruit1/Name");
        GameFixture.Tap("ArmyParent/SelectNewUnitCanvas/Recruit1/Name/Choose");
        Assert.False(Shown("ArmyParent/SelectNewUnitCanvas"));
        Assert.Equal(recruit, Manager.instance.getGameUnits()[0].name);
        // The recruit takes slot 0 and keeps the dismissed unit's level of 1.
        Assert.Equal(1, Manager.instance.getGameUnits()[0].level);
        Assert.Equal(recruit, GameFixture.TextOf(Attributes + "/Name"));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void NewUnitAndNewSpotAreAnnouncedOnceAndClose()
    {
        GameFixture.StartMenu();
        GameFixture.Run(0.5f);
        Assert.False(Shown("Canvas/NewUnitNotification/BlackBanner"));
        Assert.False(Shown("Canvas/NewSpotNotification/Message"));

        Manager.instance.addScore(500);
        ReturnToMenu();
        Assert.True(Shown("Canvas/NewUnitNotification/BlackBanner"));
        // A score of 500 announces the cavalry and a new army spot on the next return to the menu.
        Assert.Equal(TranslationText.Cavalry(), GameFixture.TextOf("Canvas/NewUnitNotification/UnitType"));
        Assert.True(Shown("Canvas/NewUnitNotification/UnitIcon/cavalry"));
        Assert.True(Shown("Canvas/NewSpotNotification/Message"));
        GameFixture.Tap("Canvas/NewUnitNotification/Close");
        GameFixture.Tap("Canvas/NewSpotNotification/Close");
        Assert.False(Shown("Canvas/NewUnitNotification/BlackBanner"));
        Assert.False(Shown("Canvas/NewUnitNotification/UnitIcon/cavalry"));
        Assert.False(Shown("Canvas/NewSpotNotification/Message"));
        Assert.False(Shown("Canvas/NewSpotNotification/Close"));

        ReturnToMenu();
        // Once closed, the announcements do not come back on a later return.
        Assert.False(Shown("Canvas/NewUnitNotification/BlackBanner"));
        Assert.False(Shown("Canvas/NewSpotNotification/Message"));

        // At 1000 the spearman comes.
        Manager.instance.addScore(500);
        ReturnToMenu();
        // Score 1000 (500 + 500) announces the spearman.
        Assert.Equal("Spearman", GameFixture.TextOf("Canvas/NewUnitNotification/UnitType"));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void TutorialHintsFollowTheScore()
    {
        GameFixture.StartMenu();
        GameFixture.Run(0.5f);
        // At score 0 the play-flag and replace hints show; the chest and upgrade hints do not.
        Assert.True(Shown("Canvas/Tutorial/HowToPlayFlag"));
        Assert.False(Shown("Canvas/Tutorial/HowToChest"));
        Assert.True(Shown("Canvas/Tutorial/HowToReplace"));
        Assert.False(Shown("Canvas/Tutorial/HowToUpgrade"));

        Manager.instance.addScore(50);
        ReturnToMenu();
        Assert.False(Shown("Canvas/Tutorial/HowToPlayFlag"));
        // At score 50 the play-flag hint gives way to the chest, banner and special hints.
        Assert.True(Shown("Canvas/Tutorial/HowToChest"));
        Assert.True(Shown("Canvas/Tutorial/HowToBanner"));
        Assert.True(Shown("Canvas/Tutorial/HowToSpecial"));

        Manager.instance.addScore(1600);
        ReturnToMenu();
        Assert.False(Shown("Canvas/Tutorial/HowToChest"));
        Assert.False(Shown("Canvas/Tutorial/HowToSpecial"));
        // At score 1650 the chest and special hints are gone and the upgrade hint shows.
        Assert.True(Shown("Canvas/Tutorial/HowToUpgrade"));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void ASwipeMovesTheCameraBetweenTheThreeScreens()
    {
        GameFixture.StartMenu();
        GameFixture.Run(0.5f);
        Transform cam = GameFixture.Find("Main Camera").transform;
        Assert.Equal(0, cam.position.x, 2);

        // Swiping from right to left moves the camera 10 units right; the opposite swipe moves it
        // back.
        Swipe(1500, 500);
        Assert.Equal(10, cam.position.x, 2);
        Swipe(500, 1500);
        Assert.Equal(0, cam.position.x, 2);
        Swipe(500, 1500);
        Assert.Equal(-10, cam.position.x, 2);
        Swipe(500, 1500);
        // At -10 a further swipe in the same direction leaves the camera where it is.
        Assert.Equal(-10, cam.position.x, 2);
        GameFixture.NoScriptErrors();
    }

    /// <summary>
    /// Begin, move and end take one frame each at height 540; two seconds then let the camera
    /// settle before its position is read.
    /// </summary>
    static void Swipe(float fromX, float toX)
    {
        GameFixture.Touch("begin", fromX, 540);
        GameFixture.Touch("move", toX, 540);
        GameFixture.Touch("end", toX, 540);
        GameFixture.Run(2);
    }

    [Fact]
    public void TroopsFillsTheFirstFreeSlotAndATapEmptiesIt()
    {
        GameFixture.StartMenu();
        GameFixture.Run(0.5f);
        // An empty slot shows only its number.
        Assert.Equal("1", GameFixture.TextOf("Canvas/Troops/Slot1/Text"));
        GameFixture.Tap("Canvas/Troops/Archer");
        Assert.Equal("Select Archer Level", GameFixture.TextOf("Canvas/Troops/TroopType"));
        // Picking a type and then a level fills the first free slot, so archer level 3 goes to
        // Slot1 and knight level 1 to Slot2.
        GameFixture.Tap("Canvas/Troops/Level3");
        GameFixture.Tap("Canvas/Troops/Knight");
        GameFixture.Tap("Canvas/Troops/Level1");
        Assert.Equal("Archer\nLevel 3", GameFixture.TextOf("Canvas/Troops/Slot1/Text"));
        Assert.Equal("Knight\nLevel 1", GameFixture.TextOf("Canvas/Troops/Slot2/Text"));

        // Tapping a filled slot empties it, so the next pick, catapult level 5, fills Slot1 again.
        GameFixture.Tap("Canvas/Troops/Slot1");
        Assert.Equal("1", GameFixture.TextOf("Canvas/Troops/Slot1/Text"));
        GameFixture.Tap("Canvas/Troops/Catapult");
        GameFixture.Tap("Canvas/Troops/Level5");
        Assert.Equal("Catapult\nLevel 5", GameFixture.TextOf("Canvas/Troops/Slot1/Text"));
        int[,] army = GameFixture.Find("Canvas/Troops").GetComponent<Troops>().getArmy();
        // The army counts troops by type index and level minus one: the removed archer level 3
        // leaves [1, 2] at 0, knight level 1 is [2, 0], catapult level 5 is [5, 4].
        Assert.Equal(0, army[1, 2]);
        Assert.Equal(1, army[2, 0]);
        Assert.Equal(1, army[5, 4]);
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void UnitClassGivesEachTroopItsStatsByLevel()
    {
        string[] types = { "swordsman", "archer", "cavalry", "shakespeare", "worker", "catapult" };
        for (int t = 0; t < types.Length; t++)
        {
            float health = 0;
            for (int level = 0; level < 5; level++)
            {
                // The type index runs through the six names in order, and the level is 0-based
                // while unitLevel is 1-based.
                unitClass unit = new unitClass(t, level);
                Assert.Equal(types[t], unit.unitType);
                Assert.Equal(level + 1, unit.unitLevel);
                // Max health must rise strictly with each level, and speed must be positive.
                Assert.True(unit.maxHealth > health && unit.movementSpeed > 0, types[t] + " level " + level);
                health = unit.maxHealth;
            }
        }
        Assert.Equal(300, new unitClass(0, 0).maxHealth);
        // An index past the six types leaves unitType null.
        Assert.Null(new unitClass(6, 0).unitType);
    }
}
