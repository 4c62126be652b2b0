using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// The menu's chest slots, store and specials: what ChestParentCom, ChestDisplayController,
    /// PurchaseWithGold/Gems/Money and PurchaseSpecialController look up, created in the active
    /// scene. MenuScene.Build calls Build().
    /// </summary>
    public static class MenuChestsBuilder
    {
        // Chest kinds in the order ChestDisplayController indexes a slot's "Chests" child.
        static readonly string[] ChestImageNames = { "Wooden", "Golden", "Velvet", "Eye", "Lords", "Bright" };

        public static void Build()
        {
            BuildChestSlots().SetActive(true);
            BuildStore().SetActive(true);
            BuildSpecials().SetActive(true);
        }

        // ChestParentCom/Chest0..Chest3: each slot has Chests (six images), Name, Time and an
        // OpenNow button with its Text.
        static GameObject BuildChestSlots()
        {
            GameObject root = SceneKit.Root("ChestParentCom");
            root.AddComponent<ChestParentCom>();
            SceneKit.Label<SetChestsText>("Header", root.transform);
            for (int i = 0; i < 4; i++)
            {
                Button slot = SceneKit.Button("Chest" + i, root.transform);
                Transform images = SceneKit.Obj("Chests", slot.transform).transform;
                for (int k = 0; k < ChestImageNames.Length; k++)
                {
                    SceneKit.Image(ChestImageNames[k], images).gameObject.SetActive(false);
                }
                SceneKit.Label("Name", slot.transform);
                SceneKit.Label("Time", slot.transform);
                Button openNow = SceneKit.Button("OpenNow", slot.transform);
                SceneKit.Label("Text", openNow.transform);
                openNow.gameObject.SetActive(false);
                slot.gameObject.AddComponent<ChestDisplayController>().chestPosition = i;
            }
            return root;
        }

        // Store/<offer>: plain costs; what each sells is its purchaseObject and purchaseAmount.
        static GameObject BuildStore()
        {
            GameObject root = SceneKit.Root("Store");
            Transform store = root.transform;
            SceneKit.Label<SetStoreText>("Header", store);
            SceneKit.Label<SetChestOpenImmediatelyText>("Information", store);
            SceneKit.Label<SetCharityText>("Charity", store);
            Offer<PurchaseWithGold>(store, "GoldenChest", "golden", 1, 1000);
            SceneKit.Label<SetVelvetChestText>("Label", Offer<PurchaseWithGems>(store, "VelvetChest", "velvet", 1, 60));
            SceneKit.Label<SetLordsChestText>("Label", Offer<PurchaseWithGems>(store, "LordsChest", "lords", 1, 150));
            SceneKit.Label<SetBrightChestText>("Label", Offer<PurchaseWithGems>(store, "BrightChest", "bright", 1, 300));
            Offer<PurchaseWithGems>(store, "Gold", "gold", 1000, 20);
            // Gem packs for money: the store would report the product id, the gem count, to
            // PurchaseWithMoney.OnPurchaseComplete, and Manager gives its gems. A tap here buys
            // nothing.
            MoneyOffer(store, "Gems100", "100");
            MoneyOffer(store, "Gems500", "500");
            return root;
        }

        // Specials (PurchaseSpecialController): children 0..8 in the order it activates them.
        static GameObject BuildSpecials()
        {
            GameObject root = SceneKit.Root("Specials");
            Transform specials = root.transform;
            PurchaseSpecialController controller = root.AddComponent<PurchaseSpecialController>();
            controller.turnoverTime = 86400;

            // 0: the unit special, free exp for the unit type whose icon it shows (icons in the
            // getUnitExp order PurchaseSpecialController indexes).
            GameObject unitSpecial = SceneKit.Obj("UnitSpecial", specials);
            Transform icons = SceneKit.Obj("Units", unitSpecial.transform).transform;
            for (int i = 0; i < MenuArmy.Types.Length; i++)
            {
                SceneKit.Image(MenuArmy.Types[i], icons).gameObject.SetActive(false);
            }
            SceneKit.Label<SetFreeText>("Label", Offer<PurchaseWithGold>(unitSpecial.transform, "Button", "exp", 500, 0));
            controller.currentExpTotal = SceneKit.Label("ExpTotal", unitSpecial.transform);
            unitSpecial.SetActive(false);

            // 1, 2: free gold and free gems.
            FreeSpecial(specials, "GoldSpecial", "gold", 500);
            FreeSpecial(specials, "GemsSpecial", "gems", 10);

            // 3, 4, 5: the money offers; a payment shows child 7 (velvet) or 8 (lords).
            SceneKit.Label<SetSpecialBeginnersBonusText>("Label", MoneySpecial(specials, "BeginnersSpecial"));
            SceneKit.Label<SetSpecialWarriorsBonusText>("Label", MoneySpecial(specials, "WarriorsSpecial"));
            SceneKit.Label<SetSpecialLordsBonusText>("Label", MoneySpecial(specials, "LordsSpecial"));

            // 6: the panel's title, always shown.
            SceneKit.Label<SetSpecialsText>("Header", specials);

            // 7, 8: a paid chest waiting to be claimed (free, on the first tap).
            FreeSpecial(specials, "BoughtVelvetChest", "velvet", 1);
            FreeSpecial(specials, "BoughtLordsChest", "lords", 1);
            return root;
        }

        static void FreeSpecial(Transform specials, string name, string purchaseObject, int purchaseAmount)
        {
            GameObject panel = SceneKit.Obj(name, specials);
            SceneKit.Label<SetFreeText>("Label", Offer<PurchaseWithGold>(panel.transform, "Button", purchaseObject, purchaseAmount, 0));
            panel.SetActive(false);
        }

        // The offer's panel (inactive) with its money button; the caller adds its label.
        static Transform MoneySpecial(Transform specials, string name)
        {
            GameObject panel = SceneKit.Obj(name, specials);
            MoneyOffer(panel.transform, "Button", "");
            panel.SetActive(false);
            return panel.transform;
        }

        // The offer's button; returned for the caller's label.
        static Transform Offer<T>(Transform parent, string name, string purchaseObject, int purchaseAmount, int cost) where T : Component
        {
            GameObject offer = OfferButton(parent, name, cost == 0 ? "" : cost.ToString());
            T purchase = offer.AddComponent<T>();
            PurchaseWithGold withGold = purchase as PurchaseWithGold;
            if (withGold != null)
            {
                withGold.purchaseObject = purchaseObject;
                withGold.purchaseAmount = purchaseAmount;
                withGold.cost = cost;
            }
            PurchaseWithGems withGems = purchase as PurchaseWithGems;
            if (withGems != null)
            {
                withGems.purchaseObject = purchaseObject;
                withGems.purchaseAmount = purchaseAmount;
                withGems.cost = cost;
            }
            offer.AddComponent<ChestDisplayController>();
            return offer.transform;
        }

        static void MoneyOffer(Transform parent, string name, string cost)
        {
            GameObject offer = OfferButton(parent, name, cost);
            offer.AddComponent<PurchaseWithMoney>();
            offer.AddComponent<ChestDisplayController>();
        }

        // A button whose first Text ("Text") is the confirmation line the Purchase component
        // writes, then its Cost.
        static GameObject OfferButton(Transform parent, string name, string cost)
        {
            GameObject offer = SceneKit.Button(name, parent).gameObject;
            SceneKit.Label("Text", offer.transform);
            SceneKit.Label("Cost", offer.transform, cost);
            return offer;
        }
    }
}
