/*
 * Drives the menu's chest slots, store buttons and special offers through host taps and game time,
 * then checks both the shown texts and Manager's saved state. Each test starts a fresh menu
 * through Start, and several restart it on the same data folder to show that chest timers,
 * specials and bought chests survive a reload. Gems arrive only by calling
 * PurchaseWithMoney.OnPurchaseComplete directly, as PayForGems does. Each test ends with
 * NoScriptErrors, so an exception the game's scripts logged fails it even when every assertion
 * passed.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Chest slots, the store and the specials, on the host's HunterMenu2.</summary>
public class ChestTests
{
    /// <summary>
    /// Slot paths are built by appending the slot index, so Slots + "0" is ChestParentCom/Chest0.
    /// </summary>
    const string Slots = "ChestParentCom/Chest";
    const string ExpShown = "ArmyParent/UnitAttributesCanvas/Name/ExpAvailable";

    /// <summary>
    /// Reads activeInHierarchy, so an object counts as hidden when it or any parent is inactive.
    /// </summary>
    static bool Shown(string path)
    {
        return GameFixture.Find(path).activeInHierarchy;
    }

    /// <summary>
    /// Pass the folder an earlier Start returned to reload that save instead of starting empty.
    /// </summary>
    static string Start(string dir = null)
    {
        dir = GameFixture.StartMenu(dir);
        // PurchaseSpecialController polls the save once a second.
        GameFixture.Run(2);
        return dir;
    }

    /// <summary>The store's report of a paid 100-gem pack.</summary>
    static void PayForGems()
    {
        // Adds 100 gems and one purchase, as the last test's assertions after this same call show
        // (gems 100, numberOfPurchases counted).
        GameFixture.Find("Store/Gems100").GetComponent<PurchaseWithMoney>().OnPurchaseComplete("100");
    }

    static int Now()
    {
        // Seconds since the Unix epoch in UTC, the form setSpecialTime is given here to mark a
        // special as just set.
        return (int)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    }

    [Fact]
    public void AChestWonWaitsUnlocksWhileASecondWaitsAndOpensIntoTheAttributes()
    {
        string dir = Start();
        Assert.True(Manager.instance.addGameChest("wooden"));
        Assert.True(Manager.instance.addGameChest("golden"));
        GameFixture.Run(0.1f);
        Assert.Equal(TranslationText.WoodenChest(), GameFixture.TextOf(Slots + "0/Name"));
        Assert.True(Shown(Slots + "0/Chests/Wooden"));
        Assert.False(Shown(Slots + "0/Chests/Golden"));
        Assert.Equal(TranslationText.Unlock(), GameFixture.TextOf(Slots + "0/Time"));
        // The third slot has no chest, so its name text is empty.
        Assert.Equal("", GameFixture.TextOf(Slots + "2/Name"));

        // A tap starts the wooden chest's 5 minutes; the golden one waits and a tap leaves it.
        GameFixture.Tap(Slots + "0");
        // Either text is accepted because a second can tick between the tap and the read.
        Assert.Contains(GameFixture.TextOf(Slots + "0/Time"), new[] { "5:00", "4:59" });
        Assert.True(Shown(Slots + "0/OpenNow"));
        // The waiting golden chest shows its full hour, not Unlock, while another chest is
        // unlocking.
        Assert.Equal("1:00:00", GameFixture.TextOf(Slots + "1/Time"));
        GameFixture.Tap(Slots + "1");
        GameFixture.Tap(Slots + "0");
        // A startOpeningTime of 0 means the chest was never started, so tapping slot 1 did not
        // start it.
        Assert.Equal(0, Manager.instance.getGameChests()[1].startOpeningTime);
        Assert.Equal("wooden", Manager.instance.getGameChests()[0].chestType);

        // The unlock goes on after a restart; then its time passes.
        Start(dir);
        Assert.True(Shown(Slots + "0/OpenNow"));
        Assert.Equal("1:00:00", GameFixture.TextOf(Slots + "1/Time"));
        // Moving the start back by the unlock time plus one second makes the wooden chest's time
        // already passed.
        Manager.instance.getGameChests()[0].startOpeningTime -= Manager.instance.getWoodenUnlockTime() + 1;
        GameFixture.Run(0.1f);
        Assert.Equal(TranslationText.Open(), GameFixture.TextOf(Slots + "0/Time"));
        Assert.False(Shown(Slots + "0/OpenNow"));
        // With the first chest ready, the second slot offers Unlock again.
        Assert.Equal(TranslationText.Unlock(), GameFixture.TextOf(Slots + "1/Time"));

        Assert.Equal("0", GameFixture.TextOf(ExpShown));
        GameFixture.Tap(Slots + "0");
        Assert.Equal("", GameFixture.TextOf(Slots + "0/Name"));
        Assert.Equal("", Manager.instance.getGameChests()[0].chestType);
        // The wooden chest gave 30 exp, all to unit 1, and 50 gold from a start of 0.
        Assert.Equal("30", GameFixture.TextOf(ExpShown));
        Assert.Equal(30, Manager.instance.getUnitExp()[1].total);
        Assert.Equal(0, Manager.instance.getUnitExp()[2].total);
        Assert.Equal("50", GameFixture.TextOf("Canvas/Banners/Gold"));

        GameFixture.Tap(Slots + "1");
        // Opening the first chest frees the unlock, so the second chest now starts and shows
        // OpenNow.
        Assert.True(Shown(Slots + "1/OpenNow"));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void AnUnlockingChestOpensAtOnceForGemsAndNotWithTooFew()
    {
        Start();
        Manager.instance.addGameChest("golden");
        GameFixture.Run(0.1f);
        GameFixture.Tap(Slots + "0");
        // One gem a started 5 minutes: 12 for the golden chest's hour.
        Assert.Equal(TranslationText.OpenNow() + " 12", GameFixture.TextOf(Slots + "0/OpenNow/Text"));

        GameFixture.Tap(Slots + "0/OpenNow");
        // With 0 gems the button only changes its text; the chest stays.
        Assert.Equal(TranslationText.NotEnoughGems(), GameFixture.TextOf(Slots + "0/OpenNow/Text"));
        Assert.Equal("golden", Manager.instance.getGameChests()[0].chestType);

        PayForGems();
        GameFixture.Tap(Slots + "0/OpenNow");
        // The first tap with enough gems asks for confirmation and spends nothing yet.
        Assert.Equal(TranslationText.TapToConfirm(), GameFixture.TextOf(Slots + "0/OpenNow/Text"));
        Assert.Equal(100, Manager.instance.getGems());
        GameFixture.Tap(Slots + "0/OpenNow");
        // The confirming tap spends 12 of the 100 gems; the golden chest gives 150 gold and 80 exp
        // to unit 0.
        Assert.Equal(88, Manager.instance.getGems());
        Assert.Equal(150, Manager.instance.getGold());
        Assert.Equal(80, Manager.instance.getUnitExp()[0].total);
        Assert.Equal("", GameFixture.TextOf(Slots + "0/Name"));
        Assert.False(Shown(Slots + "0/OpenNow"));

        // The slots are free to unlock another.
        Manager.instance.addGameChest("wooden");
        GameFixture.Run(0.1f);
        GameFixture.Tap(Slots + "0");
        // A nonzero start time shows the new chest began unlocking, so the gem-opened chest no
        // longer holds the unlock.
        Assert.NotEqual(0, Manager.instance.getGameChests()[0].startOpeningTime);
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void TheStoresGoldenChestTakesTwoTapsAndEnoughGold()
    {
        Start();
        GameFixture.Tap("Store/GoldenChest");
        // With 0 gold the first tap is refused.
        Assert.Equal(TranslationText.NotEnoughGold(), GameFixture.TextOf("Store/GoldenChest/Text"));

        Manager.instance.addGold(1000);
        GameFixture.Tap("Store/GoldenChest");
        Assert.Equal(TranslationText.TapToConfirm(), GameFixture.TextOf("Store/GoldenChest/Text"));
        // The first tap with gold only asks for confirmation; gold is unchanged.
        Assert.Equal(1000, Manager.instance.getGold());
        GameFixture.Tap("Store/GoldenChest");
        // After the second tap gold is 150, and the chest's 80 exp goes to unit 0.
        Assert.Equal(150, Manager.instance.getGold());
        Assert.Equal(80, Manager.instance.getUnitExp()[0].total);
        Assert.Equal("80", GameFixture.TextOf(ExpShown));
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void TheStoreSellsForGemsWhatTheyPayFor()
    {
        Start();
        PayForGems();
        GameFixture.Tap("Store/Gold");
        GameFixture.Tap("Store/Gold");
        // Two taps (ask, confirm) trade 20 of the 100 gems for 1000 gold.
        Assert.Equal(80, Manager.instance.getGems());
        Assert.Equal(1000, Manager.instance.getGold());
        Assert.Equal("80", GameFixture.TextOf("Canvas/Banners/Gems"));
        GameFixture.Tap("Store/BrightChest");
        // With 80 gems the bright chest is refused and costs nothing.
        Assert.Equal(TranslationText.NotEnoughGems(), GameFixture.TextOf("Store/BrightChest/Text"));
        Assert.Equal(80, Manager.instance.getGems());
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void TheSpecialFollowsTheTimeTheScoreAndThePurchasesAndTakingItGivesIt()
    {
        string dir = Start();
        // Within its turnover time the special stays: a free swordsman exp offer.
        Manager.instance.setSpecialType("swordsman");
        Manager.instance.setSpecialTime(Now());
        Start(dir);
        Assert.True(Shown("Specials/UnitSpecial/Units/swordsman"));
        Assert.False(Shown("Specials/UnitSpecial/Units/archer"));
        Assert.Equal("0", GameFixture.TextOf("Specials/UnitSpecial/ExpTotal"));
        GameFixture.Tap("Specials/UnitSpecial/Button");
        // The swordsman offer costs nothing and adds 500 exp to unit 0.
        Assert.Equal(500, Manager.instance.getUnitExp()[0].total);
        Assert.Equal("500", GameFixture.TextOf("Specials/UnitSpecial/ExpTotal"));
        Assert.Equal("500", GameFixture.TextOf(ExpShown));
        // Taking it marks the special alreadybought, which hides it.
        Assert.Equal("alreadybought", Manager.instance.getSpecial().chestType);
        Assert.False(Shown("Specials/UnitSpecial"));

        // Taken, and a score of 350: the beginners' offer.
        Manager.instance.addScore(350);
        Start(dir);
        Assert.True(Shown("Specials/BeginnersSpecial"));

        // Its time over: the beginners' offer again while nothing was bought lately...
        Manager.instance.setSpecialType("gold");
        // A special time of 0 counts as expired, so the next start picks a new offer.
        Manager.instance.setSpecialTime(0);
        Start(dir);
        Assert.True(Shown("Specials/BeginnersSpecial"));
        // With no purchase yet, the new pick is beginners, replacing gold.
        Assert.Equal("beginners", Manager.instance.getSpecial().chestType);

        // ...and gold or gems after a purchase.
        Manager.instance.setSpecialTime(0);
        PayForGems();
        Start(dir);
        Assert.False(Shown("Specials/BeginnersSpecial"));
        // After a purchase the pick is gold or gems; which one is not fixed, so both are accepted.
        Assert.True(Shown("Specials/GoldSpecial") || Shown("Specials/GemsSpecial"));
        bool gems = Shown("Specials/GemsSpecial");
        GameFixture.Tap(gems ? "Specials/GemsSpecial/Button" : "Specials/GoldSpecial/Button");
        // Starting from 100 gems and 0 gold, the gems offer adds 10 gems; the gold offer adds 500
        // gold.
        Assert.Equal(gems ? 110 : 100, Manager.instance.getGems());
        Assert.Equal(gems ? 0 : 500, Manager.instance.getGold());
        GameFixture.NoScriptErrors();
    }

    [Fact]
    public void AMoneyOfferBuysNothingOnATapOnlyTheStoresReportPays()
    {
        string dir = Start();
        Manager.instance.setSpecialType("beginners");
        Manager.instance.setSpecialTime(Now());
        Start(dir);
        // TryTap is used because the host may refuse these taps; either way no purchase may
        // follow.
        GameFixture.TryTap("Specials/BeginnersSpecial/Button");
        GameFixture.TryTap("Store/Gems100");
        GameFixture.Run(1);
        Assert.Equal(0, Manager.instance.getGems());
        // Taps alone add no gems, no purchase and no bought chest.
        Assert.Equal(0, Manager.instance.getPurchaseHistory().numberOfPurchases);
        Assert.Equal("", Manager.instance.getBoughtChest().chestType);
        Assert.False(Shown("Specials/BoughtVelvetChest"));

        // The store reports a payment: the velvet chest waits to be claimed, also after a restart.
        GameFixture.Find("Specials/BeginnersSpecial/Button").GetComponent<PurchaseWithMoney>().OnPurchaseComplete("beginners");
        Assert.True(Manager.instance.getPurchaseHistory().beginners);
        Assert.False(Shown("Specials/BeginnersSpecial"));
        Assert.True(Shown("Specials/BoughtVelvetChest"));
        Start(dir);
        Assert.True(Shown("Specials/BoughtVelvetChest"));
        GameFixture.Tap("Specials/BoughtVelvetChest/Button");
        // Claiming the velvet chest gives 400 gold and 200 exp to unit 1, and clears the bought
        // chest.
        Assert.Equal(400, Manager.instance.getGold());
        Assert.Equal(200, Manager.instance.getUnitExp()[1].total);
        Assert.Equal("", Manager.instance.getBoughtChest().chestType);
        Assert.False(Shown("Specials/BoughtVelvetChest"));

        GameFixture.Find("Store/Gems100").GetComponent<PurchaseWithMoney>().OnPurchaseComplete("100");
        Assert.Equal(100, Manager.instance.getGems());
        Assert.Equal(100, Manager.instance.getPurchaseHistory().gems);
        // The count is 2: the beginners report and this gems report.
        Assert.Equal(2, Manager.instance.getPurchaseHistory().numberOfPurchases);
        GameFixture.NoScriptErrors();
    }
}
