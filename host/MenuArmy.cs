/*
 * Builds the menu's army screen as a tree of named objects and wires up the references its scripts
 * need. Build makes the attributes canvas first, and BuildAttributes returns the Upgrade button's
 * label; that one Text is handed to all nine slot displays. Each display is also stored in the
 * attributes controller's array by slot index. The recruit picker is made inactive, with three
 * recruit panels that each hold one object per entry of Types. ArmyParentComm gets both canvases
 * last, and other builders also read Types, so its order is shared across the menu.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// The menu's army screen: ArmyParentComm with UnitAttributesCanvas (built first, so its Start
    /// marks "no unit shown" before slot 0 selects itself), ArmyCanvas with its nine slots, and
    /// the recruit picker SelectNewUnitCanvas.
    /// </summary>
    public static class MenuArmy
    {
        /// <summary>The unit models in the order the menus index them.</summary>
        public static readonly string[] Types = { "swordsman", "archer", "cavalry", "shakespeare", "worker", "catapult", "healer", "ram", "assassin", "ballista", "mage", "barrel" };

        /// <summary>Score a slot needs before it offers to be unlocked (slots 0 and 1 never need one).</summary>
        public static readonly int[] ScoreNeededToUnlock = { 0, 0, 30, 100, 200, 350, 550, 800, 1100 };

        /// <summary>
        /// Number of recruit panels in the picker. Panel r's Choose button carries recruitIndex r,
        /// so the indexes run from 0 to 2.
        /// </summary>
        public const int Recruits = 3;

        public static GameObject Build()
        {
            GameObject root = SceneKit.Root("ArmyParent");
            ArmyParentComm comm = root.AddComponent<ArmyParentComm>();

            GameObject attributes = SceneKit.Obj("UnitAttributesCanvas", root.transform);
            UnitAttributesController attributesController = attributes.AddComponent<UnitAttributesController>();
            // The returned Text is the Upgrade button's label, and every slot display below gets
            // this same instance as its confirmUpgradeText.
            Text confirmUpgradeText = BuildAttributes(attributes.transform, attributesController);

            Transform army = SceneKit.Obj("ArmyCanvas", root.transform).transform;
            // The slot count comes from ScoreNeededToUnlock's nine entries, so adding a threshold
            // adds a slot. unitDisplayControllers is written by index and must have room for each
            // slot.
            for (int i = 0; i < ScoreNeededToUnlock.Length; i++)
            {
                Button slot = SceneKit.Button("Slot" + i, army);
                Models("MenuUnit", slot.transform);
                Text unlockText = SceneKit.Label("Text", slot.transform);
                SceneKit.Label("Cost", unlockText.transform);
                // Only the Image component is disabled; the CancelImage object itself stays
                // active.
                SceneKit.Image("CancelImage", slot.transform).enabled = false;
                UnitDisplayController display = slot.gameObject.AddComponent<UnitDisplayController>();
                display.unitPosition = i;
                // Slot i takes threshold i: Slot4 gets 200 and Slot8 gets 1100.
                display.scoreNeededToUnlock = ScoreNeededToUnlock[i];
                display.confirmUpgradeText = confirmUpgradeText;
                attributesController.unitDisplayControllers[i] = display;
            }

            GameObject picker = SceneKit.Obj("SelectNewUnitCanvas", root.transform);
            // Deactivated before its children are added, so the picker stays hidden when the
            // ArmyParent root is activated.
            picker.SetActive(false);
            picker.AddComponent<SelectNewUnitCanvasController>();
            for (int r = 0; r < Recruits; r++)
            {
                Transform recruit = SceneKit.Obj("Recruit" + r, picker.transform).transform;
                for (int m = 0; m < Types.Length; m++)
                {
                    SceneKit.Obj(Types[m], recruit);
                }
                Text name = SceneKit.Label("Name", recruit);
                SceneKit.Label("UnitType", name.transform);
                // The button sits under the recruit's Name label and keeps the index of the
                // recruit, out of three, that it picks.
                SceneKit.Button("Choose", name.transform).gameObject.AddComponent<SetRecruitButton>().recruitIndex = r;
            }
            // The picker's last child is not a recruit.
            SceneKit.Label<SetSelectOneRecruitText>("Title", picker.transform).text = "Select one recruit";

            // Both references are set once the canvases are fully built.
            comm.unitAttributesCanvas = attributes;
            comm.selectNewUnitCanvas = picker;
            return root;
        }

        /// <summary>An object holding the twelve unit models, named after their types.</summary>
        static void Models(string name, Transform parent)
        {
            Transform models = SceneKit.Obj(name, parent).transform;
            // One child per entry of Types, in the same order and named after the type.
            for (int m = 0; m < Types.Length; m++)
            {
                SceneKit.Obj(Types[m], models);
            }
        }

        /// <summary>The children UnitAttributesController finds by name; returns the upgrade label.</summary>
        static Text BuildAttributes(Transform canvas, UnitAttributesController controller)
        {
            SceneKit.Label<SetAttributesText>("Title", canvas);
            Text name = SceneKit.Label("Name", canvas);
            SceneKit.Label("UnitType", name.transform);
            SceneKit.Label("ExpAvailable", name.transform);
            SceneKit.Label("UnitLevel", canvas);
            SceneKit.Label("Bonus", canvas);
            Bar<SetHealthText>("HealthBar", "health", canvas);
            Bar<SetSpeedText>("SpeedBar", "speed", canvas);
            Bar<SetDamageText>("DamageBar", "damage", canvas);
            Bar<SetRangeText>("RangeBar", "range", canvas);
            Models("MenuUnit", canvas);

            // These four labels are assigned straight onto the controller, unlike the named
            // children above.
            controller.rotationSpeedText = SceneKit.Label("RotationSpeed", canvas);
            controller.healAmountText = SceneKit.Label("HealAmount", canvas);
            controller.attackSpeedText = SceneKit.Label("AttackSpeed", canvas);
            controller.splashRadiusText = SceneKit.Label("SplashRadius", canvas);

            // The cost sits two levels under the upgrade button, which SetUpCanvas hides at level 9.
            Button upgrade = SceneKit.Button("Upgrade", canvas);
            SetUpgradeButton setUpgrade = upgrade.gameObject.AddComponent<SetUpgradeButton>();
            setUpgrade.unitAttributesController = controller;
            Text confirmUpgradeText = SceneKit.Label<SetUpgradeText>("Text", upgrade.transform);
            setUpgrade.upgradePicture = SceneKit.Image("Picture", upgrade.transform).gameObject;
            setUpgrade.upgradeSymbol = SceneKit.Obj("Symbol", upgrade.transform);
            controller.upgradeCostText = SceneKit.Label("Cost", setUpgrade.upgradeSymbol.transform);
            // Both click handlers are wired here, from each button's own component to its
            // OnButtonClick.
            upgrade.onClick.AddListener(setUpgrade.OnButtonClick);

            Button dismiss = SceneKit.Button("Dismiss", canvas);
            SetDismissButton setDismiss = dismiss.gameObject.AddComponent<SetDismissButton>();
            setDismiss.unitAttributesController = controller;
            SceneKit.Label<SetReplaceText>("Text", dismiss.transform);
            dismiss.onClick.AddListener(setDismiss.OnButtonClick);
            return confirmUpgradeText;
        }

        /// <summary>A bar: Max with Current inside, Amount, XPCost, its label and the + and − buttons (two levels under the controller).</summary>
        static void Bar<TLabel>(string name, string type, Transform canvas) where TLabel : Component
        {
            Transform bar = SceneKit.Obj(name, canvas).transform;
            GameObject max = SceneKit.Obj("Max", bar);
            max.AddComponent<RectTransform>();
            SceneKit.Obj("Current", max.transform).AddComponent<RectTransform>();
            SceneKit.Label("Amount", bar);
            SceneKit.Label("XPCost", bar);
            SceneKit.Label<TLabel>("Label", bar);
            // buttonType carries the bar's stat name. On HealthBar, Plus gets "health" with +15
            // and Minus gets "health" with −15.
            BarButton("Plus", type, 15, bar);
            BarButton("Minus", type, -15, bar);
        }

        /// <summary>
        /// Adds a button with the given name under the bar, with a SetBarButton holding the stat
        /// type and the signed step.
        /// </summary>
        static void BarButton(string name, string type, int change, Transform bar)
        {
            SetBarButton button = SceneKit.Button(name, bar).gameObject.AddComponent<SetBarButton>();
            button.buttonType = type;
            button.changeAmount = change;
        }
    }
}
