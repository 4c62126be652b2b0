/*
 * Assembles the whole menu scene in code, one root per part, and fills in the fields and tags that
 * the menu's components read. Build creates Manager and the createGame network manager only when
 * none is found; both are kept across scene loads, and a second menu build would otherwise add
 * duplicates. The camera, lights, canvas, marching units and army screen are then built and
 * activated. The gate is added as a bare tagged object, and MenuChestsBuilder and
 * MenuPlayGamesBuilder add and activate their own roots. Several builders share MenuArmy.Types, so
 * index-based fields follow its order.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Builds HunterMenu2 with what the menu's scripts look up: Manager and the createGame network
    /// manager (made once, kept across scenes), the camera, the lights, the main canvas, the
    /// marching units, the gate, the army screen and the parts other builders add.
    /// </summary>
    public static class MenuScene
    {
        /// <summary>The 26 languages in the order of TranslationText0; the buttons are named after them.</summary>
        public static readonly string[] Languages = { "English", "Chinese", "Arabic", "Azerbaijani", "Bengali", "Filipino", "French", "German", "Hindi", "Indonesian", "Italian", "Japanese", "Korean", "Kurdish", "Pashto", "Persian", "Polish", "Portuguese", "Punjabi", "Russian", "Spanish", "Tamil", "Thai", "Turkish", "Urdu", "Vietnamese" };

        /// <summary>
        /// Runs each time the menu is built. Only the two guarded parts can be skipped; everything
        /// else is created anew.
        /// </summary>
        public static void Build()
        {
            // FindObjectOfType returns only active objects, so this check relies on the kept
            // Manager having been activated when it was first built, as the next line does.
            if (Object.FindObjectOfType<Manager>() == null)
            {
                Activate(ManagerParts.Build());
            }
            // Same guard as for Manager: a network manager kept from an earlier load is reused.
            if (Object.FindObjectOfType<createGame>() == null)
            {
                Activate(BuildNetworkManager());
            }
            // Each of these builders returns a root that Activate turns on only after all its
            // children and references are set.
            Activate(BuildCamera());
            Activate(BuildLights());
            GameObject canvas = BuildCanvas();
            Activate(canvas);
            Activate(BuildFutureUnits());
            // The gate has no builder. It is a bare object with no parent, tagged "gate" and given
            // a Rigidbody, which is all this code gives it.
            GameObject gate = SceneKit.Obj("Gate", null);
            gate.tag = "gate";
            gate.AddComponent<Rigidbody>();
            Activate(MenuArmy.Build());
            // These two activate their own roots inside Build, so no Activate call is needed here.
            MenuChestsBuilder.Build();
            MenuPlayGamesBuilder.Build();
        }

        /// <summary>
        /// Shared step for the roots that Build creates itself.
        /// </summary>
        static void Activate(GameObject root)
        {
            root.SetActive(true);
        }

        /// <summary>
        /// createGame with its loading screen, tagged GameController with OfflineGameController
        /// (off until createGame turns it on for a bot match); kept across scenes.
        /// </summary>
        static GameObject BuildNetworkManager()
        {
            // Tagged GameController and kept across scene loads, together with its LoadingScreen
            // child, whose fade controller createGame holds as loadingScreenController.
            GameObject root = SceneKit.Root("NetworkManager");
            root.tag = "GameController";
            Object.DontDestroyOnLoad(root);
            GameObject loading = SceneKit.Obj("LoadingScreen", root.transform);
            loading.AddComponent<Image>();
            FadeInSceneController fade = loading.AddComponent<FadeInSceneController>();
            // The fade controller gets its two labels directly, rather than finding them.
            fade.loadingText = SceneKit.Label("LoadingText", loading.transform);
            fade.messageText = SceneKit.Label("MessageText", loading.transform);
            createGame game = root.AddComponent<createGame>();
            game.eloDifferenceThreshold = 200;
            game.loadingScreenController = fade;
            // UNet's lobby adds a clone of this for the host's connection when hosting starts in the lobby scene.
            game.lobbyScene = "HunterMenu2";
            // createGame is given the lobbyPlayerController component on this object, not the
            // object itself.
            GameObject lobbyPlayer = new GameObject("LobbyPlayer");
            EngineHost.MakePrefab(lobbyPlayer);
            game.lobbyPlayerPrefab = lobbyPlayer.AddComponent<lobbyPlayerController>();
            OfflineGameController offline = root.AddComponent<OfflineGameController>();
            offline.enabled = false;
            return root;
        }

        /// <summary>
        /// Orthographic with a half-height of 3.5, so the view is 7 world units tall. It sits 6 up
        /// and 11.86 back, pitched 30 degrees down toward the ground where the marching units stand
        /// at z = −4.
        /// </summary>
        static GameObject BuildCamera()
        {
            GameObject cam = SceneKit.Root("Main Camera");
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(0, 6, -11.86f);
            cam.transform.rotation = Quaternion.Euler(30, 0, 0);
            Camera camera = cam.AddComponent<Camera>();
            camera.orthographic = true;
            camera.orthographicSize = 3.5f;
            cam.AddComponent<CameraMovement>();
            cam.AddComponent<AspectController>();
            return cam;
        }

        static GameObject BuildLights()
        {
            GameObject root = SceneKit.Root("Lights");
            // LightController receives both Light components directly.
            LightController lights = root.AddComponent<LightController>();
            lights.light0 = SceneKit.Obj("Light0", root.transform).AddComponent<Light>();
            lights.light1 = SceneKit.Obj("Light1", root.transform).AddComponent<Light>();
            return root;
        }

        static GameObject BuildCanvas()
        {
            GameObject root = SceneKit.Root("Canvas");
            Transform canvas = root.transform;

            // The first three banners carry their controllers. The copies under BannersCopy have
            // none and are told apart only by their tags.
            Transform banners = SceneKit.Obj("Banners", canvas).transform;
            SceneKit.Label<GoldBannerController>("Gold", banners);
            SceneKit.Label<GemBannerController>("Gems", banners);
            SceneKit.Label<ScoreBannerController>("Score", banners);
            Transform copies = SceneKit.Obj("BannersCopy", canvas).transform;
            SceneKit.Label("Gold", copies).gameObject.tag = "otherGoldBanners";
            SceneKit.Label("Gems", copies).gameObject.tag = "otherGemBanners";
            SceneKit.Label("Score", copies).gameObject.tag = "otherScoreBanners";

            // The music toggle, the menu music and the toggle's cancel image, found by their tags.
            GameObject music = SceneKit.Obj("MusicToggle", canvas);
            music.tag = "musicToggle";
            music.AddComponent<Toggle>().isOn = true;
            music.AddComponent<SetButtonMusicToggle>();
            SceneKit.Image("CancelImage", music.transform).gameObject.tag = "cancelImageMusic";
            GameObject menuMusic = SceneKit.Obj("MenuMusic", canvas);
            // The menu music's AudioSource is given no clip here.
            menuMusic.tag = "MenuSFX";
            menuMusic.AddComponent<AudioSource>();

            Transform languages = SceneKit.Obj("Languages", canvas).transform;
            SceneKit.Label<SetLanguageText>("Title", languages);
            // One button per entry of Languages, named after it, with targetLanguage set to its
            // index (French gets 6). The list must keep the order of TranslationText0.
            for (int i = 0; i < Languages.Length; i++)
            {
                Button button = SceneKit.Button(Languages[i], languages);
                SceneKit.Image("Marker", button.transform);
                button.gameObject.AddComponent<LanguageButtonController>().targetLanguage = i;
            }

            Button battle = SceneKit.Button("BattleButton", canvas);
            battle.gameObject.AddComponent<SetButton>();
            SceneKit.Label<SetBattleText>("Text", battle.transform);

            // Notifications and tutorial hints are added under the canvas before the banner toggle
            // and the rest, which fixes their sibling order.
            BuildNotifications(canvas);
            BuildTutorial(canvas);

            // The banner toggle opens the help banner, whose labels take their text when first shown.
            GameObject bannerToggle = SceneKit.Obj("BannerToggle", canvas);
            bannerToggle.AddComponent<Toggle>().isOn = false;
            bannerToggle.AddComponent<Canvas>();
            SetButtonBannerToggle setBanner = bannerToggle.AddComponent<SetButtonBannerToggle>();
            GameObject banner = SceneKit.Obj("Banner", canvas);
            // setBanner holds this object. It is kept inactive, which also keeps inactive every
            // label MenuLabels.Build adds below it.
            banner.SetActive(false);
            setBanner.banner = banner;
            MenuLabels.Build(banner.transform);

            // EnglishOnly gets only its component here, and no children.
            SceneKit.Obj("EnglishOnly", canvas).AddComponent<EnglishOnlyObject>();

            BuildTroops(canvas);
            return root;
        }

        static void BuildNotifications(Transform canvas)
        {
            // Each notification root stays active while every piece its controller references
            // starts hidden. The exception is UnitIcon, which stays active while all twelve of its
            // type children are hidden.
            GameObject unit = SceneKit.Obj("NewUnitNotification", canvas);
            NewUnitNotificationController newUnit = unit.AddComponent<NewUnitNotificationController>();
            newUnit.blackBanner = Hidden(SceneKit.Obj("BlackBanner", unit.transform));
            newUnit.unitTypeText = SceneKit.Label("UnitType", unit.transform);
            newUnit.unitTypeText.gameObject.SetActive(false);
            newUnit.unitUnlockedText = SceneKit.Label<SetNewUnitAvailableText>("UnitUnlocked", unit.transform);
            newUnit.unitUnlockedText.gameObject.SetActive(false);
            newUnit.escapeButton = SceneKit.Button("Close", unit.transform);
            newUnit.escapeButton.gameObject.SetActive(false);
            newUnit.unitIcon = SceneKit.Obj("UnitIcon", unit.transform);
            for (int i = 0; i < MenuArmy.Types.Length; i++)
            {
                Hidden(SceneKit.Obj(MenuArmy.Types[i], newUnit.unitIcon.transform));
            }

            GameObject spot = SceneKit.Obj("NewSpotNotification", canvas);
            NewSpotNotificationController newSpot = spot.AddComponent<NewSpotNotificationController>();
            newSpot.blackBanner = Hidden(SceneKit.Obj("BlackBanner", spot.transform));
            // The spot message is given fixed English text rather than a Set…Text script.
            newSpot.anEmptySpotNotification = SceneKit.Label("Message", spot.transform, "A new army spot is ready to be unlocked");
            newSpot.anEmptySpotNotification.gameObject.SetActive(false);
            newSpot.escapeButton = SceneKit.Button("Close", spot.transform);
            newSpot.escapeButton.gameObject.SetActive(false);
        }

        /// <summary>
        /// Returns its argument, so a deactivated object can be assigned in the same expression.
        /// </summary>
        static GameObject Hidden(GameObject go)
        {
            go.SetActive(false);
            return go;
        }

        /// <summary>
        /// Nine hint labels, each carrying SetTapHereText, are stored as GameObjects in the
        /// matching TutorialController fields.
        /// </summary>
        static void BuildTutorial(Transform canvas)
        {
            GameObject root = SceneKit.Obj("Tutorial", canvas);
            TutorialController tutorial = root.AddComponent<TutorialController>();
            tutorial.howToPlayFlag = Hint("HowToPlayFlag", root.transform);
            tutorial.howToChest = Hint("HowToChest", root.transform);
            tutorial.howToBanner = Hint("HowToBanner", root.transform);
            tutorial.howToSpecial = Hint("HowToSpecial", root.transform);
            tutorial.howToStore = Hint("HowToStore", root.transform);
            tutorial.howToAttribute = Hint("HowToAttribute", root.transform);
            tutorial.howToReplace = Hint("HowToReplace", root.transform);
            tutorial.howToGetNewUnits = Hint("HowToGetNewUnits", root.transform);
            tutorial.howToUpgrade = Hint("HowToUpgrade", root.transform);
        }

        static GameObject Hint(string name, Transform parent)
        {
            return SceneKit.Label<SetTapHereText>(name, parent).gameObject;
        }

        /// <summary>The legacy army picker: five slots with their labels, six types, five levels.</summary>
        static void BuildTroops(Transform canvas)
        {
            // Button names are one-based (Slot1 to Slot5), while armyText and armyButton0 to
            // armyButton4 are zero-based, so Slot1 is armyButton0.
            GameObject root = SceneKit.Obj("Troops", canvas);
            Troops troops = root.AddComponent<Troops>();
            // armyText's length of 5 must match the loop bound below.
            troops.armyText = new Text[5];
            Button[] slots = new Button[5];
            for (int i = 0; i < 5; i++)
            {
                slots[i] = SceneKit.Button("Slot" + (i + 1), root.transform);
                troops.armyText[i] = SceneKit.Label("Text", slots[i].transform);
            }
            troops.armyButton0 = slots[0];
            troops.armyButton1 = slots[1];
            troops.armyButton2 = slots[2];
            troops.armyButton3 = slots[3];
            troops.armyButton4 = slots[4];
            // These type buttons (Knight, Spearman, Scout among them) differ from MenuArmy.Types;
            // this picker does not use that list.
            troops.swordsmanButton = SceneKit.Button("Swordsman", root.transform);
            troops.archerButton = SceneKit.Button("Archer", root.transform);
            troops.knightButton = SceneKit.Button("Knight", root.transform);
            troops.spearmanButton = SceneKit.Button("Spearman", root.transform);
            troops.scoutButton = SceneKit.Button("Scout", root.transform);
            troops.catapultButton = SceneKit.Button("Catapult", root.transform);
            troops.level1 = SceneKit.Button("Level1", root.transform);
            troops.level2 = SceneKit.Button("Level2", root.transform);
            troops.level3 = SceneKit.Button("Level3", root.transform);
            troops.level4 = SceneKit.Button("Level4", root.transform);
            troops.level5 = SceneKit.Button("Level5", root.transform);
            troops.troopTypeText = SceneKit.Label("TroopType", root.transform);
            troops.troopLevel = SceneKit.Label("TroopLevel", root.transform);
        }

        /// <summary>The twelve menu units that march off to battle, on the ground in front of the camera.</summary>
        static GameObject BuildFutureUnits()
        {
            GameObject root = SceneKit.Root("FutureUnits");
            FutureUnitsController future = root.AddComponent<FutureUnitsController>();
            // Sized from MenuArmy.Types, while the fields below take moves by fixed index, so
            // moves[2] must be cavalry. Reordering Types without updating those lines would
            // mismatch them.
            MenuUnitMoveToBattle[] moves = new MenuUnitMoveToBattle[MenuArmy.Types.Length];
            for (int i = 0; i < moves.Length; i++)
            {
                GameObject unit = SceneKit.Obj(MenuArmy.Types[i], root.transform);
                // Units stand in a row 0.4 apart, centred on x = 0, all at z = −4: i = 0 gives
                // −2.2 and i = 11 gives 2.2.
                unit.transform.position = new Vector3(-2.2f + 0.4f * i, 0, -4);
                MenuUnitMoveToBattle move = unit.AddComponent<MenuUnitMoveToBattle>();
                move.agent = unit.AddComponent<NavMeshAgent>();
                // Each unit gets its own NavMeshAgent at speed 1.5 and an Animator, both handed to
                // its MenuUnitMoveToBattle along with its type name.
                move.agent.speed = 1.5f;
                move.anim = unit.AddComponent<Animator>();
                move.unitType = MenuArmy.Types[i];
                moves[i] = move;
            }
            // Each field gets the unit at the same Types index, from swordsman at 0 to barrel at
            // 11.
            future.swordsmanMove = moves[0];
            future.archerMove = moves[1];
            future.cavalryMove = moves[2];
            future.shakespeareMove = moves[3];
            future.workerMove = moves[4];
            future.catapultMove = moves[5];
            future.healerMove = moves[6];
            future.ramMove = moves[7];
            future.assassinMove = moves[8];
            future.ballistaMove = moves[9];
            future.mageMove = moves[10];
            future.barrelMove = moves[11];

            // No meshes are drawn here: the renderer lists are empty, so no material is needed.
            future.cavalryRiderSkin = new SkinnedMeshRenderer[0];
            future.cavalryHorseSkin = new SkinnedMeshRenderer[0];
            future.shakespeareSkin = new SkinnedMeshRenderer[0];
            future.workerSkin = new SkinnedMeshRenderer[0];
            future.catapultSkin = new SkinnedMeshRenderer[0];
            future.healerSkin = new SkinnedMeshRenderer[0];
            future.ramSkin = new SkinnedMeshRenderer[0];
            future.assassinSkin = new SkinnedMeshRenderer[0];
            future.ballistaBaseSkin = new SkinnedMeshRenderer[0];
            future.ballistaCrossbowSkin = new SkinnedMeshRenderer[0];
            future.mageSkin = new SkinnedMeshRenderer[0];
            future.cavalryRiderHands = new MeshRenderer[0];
            future.shakespeareHands = new MeshRenderer[0];
            future.workerHands = new MeshRenderer[0];
            future.catapultHands = new MeshRenderer[0];
            future.healerHands = new MeshRenderer[0];
            future.mageHands = new MeshRenderer[0];
            future.barrelHands = new MeshRenderer[0];
            return root;
        }
    }
}
