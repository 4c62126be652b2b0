using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A chest. On one of ChestParentCom's four slots it shows the chest stored at chestPosition in
/// Manager.getGameChests(): a tap starts its unlock when no other chest is unlocking, the slot
/// counts the kind's unlock time down, and a tap once it is over opens it. While it unlocks, the
/// "OpenNow" button opens it at once for gems (two taps). On a store or specials button
/// (PurchaseWithGold, PurchaseWithGems, PurchaseWithMoney on the same object) OpenChest hands over
/// what that button sells instead.
/// </summary>
public class ChestDisplayController : MonoBehaviour
{
    /// <summary>
    /// On a slot, the index into Manager.getGameChests(). On the unit special, the unit type index
    /// (the getUnitExp order), set by PurchaseSpecialController.
    /// </summary>
    public int chestPosition;

    // Chest kinds from the commonest to the rarest; the slot's "Chests" child holds one image per
    // kind in this order.
    static string[] chestTypes = { "wooden", "golden", "velvet", "eye", "lords", "bright" };
    // What a chest gives: exp to every unlocked unit type, and gold. Rarer kinds give more.
    static int[] expRewards = { 30, 80, 200, 400, 800, 1500 };
    static int[] goldRewards = { 50, 150, 400, 800, 1500, 3000 };
    // Opening at once costs one gem for every started 5 minutes still to wait.
    static int secondsPerGem = 300;

    private DateTime epochStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    private bool isSlotReady;
    private bool wasUnlocking;
    private bool confirmOpenNow;
    private string openNowMessage = "";
    private ChestParentCom chestParentCom;
    private Transform chestImages;
    private Text nameText;
    private Text timeText;
    private GameObject openNowButton;
    private Text openNowText;

    void Start()
    {
        // Store and specials buttons are tapped through their Purchase component.
        if (GetComponent<PurchaseWithGold>() == null && GetComponent<PurchaseWithGems>() == null && GetComponent<PurchaseWithMoney>() == null)
        {
            OnSaveLoaded();
        }
    }

    void OnSaveLoaded()
    {
        if (Manager.instance.isInitialisation)
        {
            Invoke("OnSaveLoaded", 0.1f);
            return;
        }

        chestParentCom = GetComponentInParent<ChestParentCom>();
        chestImages = transform.Find("Chests");
        nameText = transform.Find("Name").GetComponent<Text>();
        timeText = transform.Find("Time").GetComponent<Text>();
        openNowButton = transform.Find("OpenNow").gameObject;
        openNowText = openNowButton.transform.Find("Text").GetComponent<Text>();
        GetComponent<Button>().onClick.AddListener(OnTap);
        openNowButton.GetComponent<Button>().onClick.AddListener(OnTapOpenNow);
        wasUnlocking = isUnlocking();
        isSlotReady = true;
        DisplayChest();
    }

    void Update()
    {
        if (!isSlotReady)
        {
            return;
        }

        // The unlock time has run out, so another slot may start its own now.
        if (wasUnlocking && !isUnlocking())
        {
            wasUnlocking = false;
            chestParentCom.setIsChestUnlocking(false);
        }
        DisplayChest();
    }

    /// <summary>
    /// ChestParentCom calls this on every slot when a chest starts or stops unlocking.
    /// </summary>
    public void OnOtherUnlockingChange()
    {
        if (isSlotReady)
        {
            DisplayChest();
        }
    }

    void OnTap()
    {
        if (getKindIndex() == -1)
        {
            return;
        }

        if (getChest().startOpeningTime == 0)
        {
            // Only one chest unlocks at a time.
            if (chestParentCom.getIsChestUnlocking())
            {
                return;
            }
            getChest().startOpeningTime = getNow();
            Manager.instance.SaveGame();
            wasUnlocking = true;
            chestParentCom.setIsChestUnlocking(true);
        }
        else if (!isUnlocking())
        {
            OpenChest();
        }
    }

    /// <summary>
    /// Two taps, like the other purchases: the first arms the confirmation for 10 seconds and the
    /// second pays the gems and opens the chest.
    /// </summary>
    void OnTapOpenNow()
    {
        if (!isUnlocking())
        {
            return;
        }

        int cost = getOpenNowCost();
        CancelInvoke("ResetOpenNow");
        if (cost > Manager.instance.getGems())
        {
            confirmOpenNow = false;
            openNowMessage = TranslationText.NotEnoughGems();
            Invoke("ResetOpenNow", 10f);
        }
        else if (!confirmOpenNow)
        {
            confirmOpenNow = true;
            openNowMessage = TranslationText.TapToConfirm();
            Invoke("ResetOpenNow", 10f);
        }
        else
        {
            ResetOpenNow();
            Manager.instance.subtractGems(cost);
            OpenChest();
        }
        DisplayChest();
    }

    void ResetOpenNow()
    {
        confirmOpenNow = false;
        openNowMessage = "";
    }

    public void OpenChest()
    {
        PurchaseWithGold purchaseWithGold = GetComponent<PurchaseWithGold>();
        PurchaseWithGems purchaseWithGems = GetComponent<PurchaseWithGems>();
        if (purchaseWithGold != null)
        {
            GivePurchase(purchaseWithGold.purchaseObject, purchaseWithGold.purchaseAmount);
        }
        else if (purchaseWithGems != null)
        {
            GivePurchase(purchaseWithGems.purchaseObject, purchaseWithGems.purchaseAmount);
        }
        // Paid offers need nothing more here: a gem pack's gems came with
        // Manager.addPurchaseHistoryGems, and a special's paid chest waits on its own panel.
        else if (GetComponent<PurchaseWithMoney>() == null)
        {
            int kind = getKindIndex();
            if (kind == -1)
            {
                return;
            }
            bool wasThisUnlocking = isUnlocking();
            GiveChest(kind);
            getChest().chestType = "";
            getChest().startOpeningTime = 0;
            Manager.instance.SaveGame();
            // Opened at once: the other slots may start theirs.
            if (wasThisUnlocking)
            {
                wasUnlocking = false;
                chestParentCom.setIsChestUnlocking(false);
            }
            DisplayChest();
        }
    }

    /// <summary>
    /// purchaseObject is a chest kind (opened purchaseAmount times), "gold", "gems", or "exp" (for
    /// the unit at chestPosition, the unit special).
    /// </summary>
    void GivePurchase(string purchaseObject, int purchaseAmount)
    {
        int kind = Array.IndexOf(chestTypes, purchaseObject);
        if (kind != -1)
        {
            for (int i = 0; i < purchaseAmount; i++)
            {
                GiveChest(kind);
            }
        }
        else if (purchaseObject == "gold")
        {
            Manager.instance.addGold(purchaseAmount);
        }
        else if (purchaseObject == "gems")
        {
            // Manager has no adder for gems; this is its subtraction the other way.
            Manager.instance.subtractGems(-purchaseAmount);
        }
        else if (purchaseObject == "exp")
        {
            Manager.instance.getUnitExp()[chestPosition].total += purchaseAmount;
            Manager.instance.SaveGame();
            // Found in the scene: taking the special has just hidden this button's panel.
            PurchaseSpecialController purchaseSpecialController = FindObjectOfType<PurchaseSpecialController>();
            if (purchaseSpecialController != null && purchaseSpecialController.getIsAwake())
            {
                purchaseSpecialController.OnChangeExpAmount(chestPosition);
            }
            RefreshUnusedExp();
        }
    }

    void GiveChest(int kind)
    {
        // The unlocked types are the first ones of the getUnitExp order.
        int typesUnlocked = Manager.instance.getTypesUnlocked().Length;
        for (int i = 0; i < typesUnlocked; i++)
        {
            Manager.instance.getUnitExp()[i].total += expRewards[kind];
        }
        Manager.instance.SaveGame();
        Manager.instance.addGold(goldRewards[kind]);
        RefreshUnusedExp();
    }

    void RefreshUnusedExp()
    {
        UnitAttributesController unitAttributesController = FindObjectOfType<UnitAttributesController>();
        if (unitAttributesController != null && unitAttributesController.getIsAwake())
        {
            unitAttributesController.refreshUnusedExp();
        }
    }

    void DisplayChest()
    {
        int kind = getKindIndex();
        for (int i = 0; i < chestImages.childCount; i++)
        {
            chestImages.GetChild(i).gameObject.SetActive(i == kind);
        }
        openNowButton.SetActive(kind != -1 && isUnlocking());

        if (kind == -1)
        {
            nameText.text = "";
            timeText.text = "";
        }
        else if (getChest().startOpeningTime == 0)
        {
            nameText.text = getChestName(kind);
            // Waiting: its unlock time, or "Unlock" once no other chest is unlocking.
            if (chestParentCom.getIsChestUnlocking())
            {
                timeText.text = FormatTime(getUnlockTime(kind));
            }
            else
            {
                timeText.text = TranslationText.Unlock();
            }
        }
        else if (isUnlocking())
        {
            nameText.text = getChestName(kind);
            timeText.text = FormatTime(getChest().startOpeningTime + getUnlockTime(kind) - getNow());
            if (openNowMessage != "")
            {
                openNowText.text = openNowMessage;
            }
            else
            {
                openNowText.text = TranslationText.OpenNow() + " " + getOpenNowCost().ToString();
            }
        }
        else
        {
            nameText.text = getChestName(kind);
            timeText.text = TranslationText.Open();
        }
    }

    Chest getChest()
    {
        return Manager.instance.getGameChests()[chestPosition];
    }

    /// <summary>
    /// -1 for an empty slot ("" or "0").
    /// </summary>
    int getKindIndex()
    {
        return Array.IndexOf(chestTypes, getChest().chestType);
    }

    int getNow()
    {
        return (int)(DateTime.UtcNow - epochStart).TotalSeconds;
    }

    /// <summary>
    /// Started and not yet over, inclusive of the last second, as ChestParentCom counts it.
    /// </summary>
    bool isUnlocking()
    {
        int kind = getKindIndex();
        return kind != -1 && getChest().startOpeningTime != 0 && getNow() <= getChest().startOpeningTime + getUnlockTime(kind);
    }

    int getOpenNowCost()
    {
        int secondsLeft = getChest().startOpeningTime + getUnlockTime(getKindIndex()) - getNow();
        return Mathf.Max(1, Mathf.CeilToInt(secondsLeft / (float)secondsPerGem));
    }

    int getUnlockTime(int kind)
    {
        if (kind == 0)
            return Manager.instance.getWoodenUnlockTime();
        else if (kind == 1)
            return Manager.instance.getGoldenUnlockTime();
        else if (kind == 2)
            return Manager.instance.getVelvetUnlockTime();
        else if (kind == 3)
            return Manager.instance.getEyeUnlockTime();
        else if (kind == 4)
            return Manager.instance.getLordsUnlockTime();
        else
            return Manager.instance.getBrightUnlockTime();
    }

    string getChestName(int kind)
    {
        if (kind == 0)
            return TranslationText.WoodenChest();
        else if (kind == 1)
            return TranslationText.GoldenChest();
        else if (kind == 2)
            return TranslationText.VelvetChest();
        else if (kind == 3)
            return TranslationText.EyeChest();
        else if (kind == 4)
            return TranslationText.LordsChest();
        else
            return TranslationText.BrightChest();
    }

    /// <summary>
    /// h:mm:ss, or m:ss under an hour.
    /// </summary>
    string FormatTime(int seconds)
    {
        if (seconds < 0)
        {
            seconds = 0;
        }
        if (seconds >= 3600)
        {
            return string.Format("{0}:{1:00}:{2:00}", seconds / 3600, (seconds / 60) % 60, seconds % 60);
        }
        return string.Format("{0}:{1:00}", seconds / 60, seconds % 60);
    }
}
