/*
 * Builds MainGame, first the scene objects, then templates through Prefab, then the player and bot
 * objects that point at those templates. Order matters: the path marker is made before the unit
 * that stores it, and the unit, flag, base area and GameState exist before WireSpawner hands them
 * to both Spawners. The cameras and the end-game canvas stay in the scene, so the player template
 * keeps references to scene objects. Each Root-built object gets SetActive(true) only after its
 * children and fields are set. The build finishes by storing the two templates on the
 * GameController object's OfflineGameController.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Builds MainGame with what the battle's scripts look up: the two cameras, the buildings, the
    /// match clock, the end-of-match screen and the tutorial canvas in the scene; and, taken out of
    /// the scene as prefabs, what the scripts clone: the unit (twelve models, spines, colliders,
    /// health canvas, damage and heal texts, path marker), the flag, the base area, GameState and
    /// the player's and the bot's objects that OfflineGameController creates for the host's
    /// connection. The map runs along z: the player's side is z &lt; 0, the bot's z &gt; 0, and units
    /// walk on from z = ±6 to ±3.2. The movement camera looks straight down with 100 screen pixels
    /// to a world unit, so a world point (x, z) is the screen point (960 + 100 x, 540 + 100 z) on
    /// the default 1920x1080 screen.
    /// </summary>
    public static class MainGameScene
    {
        public static void Build()
        {
            // Both cameras are built before anything that needs them, because the player's
            // cameraController and both Spawners store these instances.
            Camera mainCamera = BuildMainCamera();
            Camera movementCamera = BuildMovementCamera();
            BuildBuildings();
            BuildMatchTimer();
            BuildTutorial();

            GameObject pathMarker = BuildPathMarker();
            GameObject unit = BuildUnit(pathMarker);
            GameObject flag = BuildFlag();
            GameObject baseArea = BuildBaseArea();
            GameObject gameState = BuildGameState();

            GameObject player = BuildPlayer(mainCamera, movementCamera, unit, flag, baseArea, gameState);
            // The bot gets only a Spawner, wired with the same unit, flag, base area and GameState
            // templates as the player. It has no cameras, music or end-game screen.
            GameObject bot = SceneKit.Root("Bot");
            WireSpawner(bot.AddComponent<Spawner>(), movementCamera, unit, flag, baseArea, gameState);
            Prefab(bot);

            // If no object carries the GameController tag, or it has no OfflineGameController, the
            // templates are still built but nothing receives them.
            GameObject manager = GameObject.FindGameObjectWithTag("GameController");
            OfflineGameController offline = manager == null ? null : manager.GetComponent<OfflineGameController>();
            if (offline != null)
            {
                offline.playerPrefab = player;
                offline.botPrefab = bot;
            }
        }

        static void Prefab(GameObject root)
        {
            // Marks the finished object as a template through EngineHost. Calling SetActive(true)
            // afterwards means clones start active, since every template root's children and
            // components are already in place.
            EngineHost.MakePrefab(root);
            root.SetActive(true);
        }

        static Camera BuildMainCamera()
        {
            GameObject go = SceneKit.Obj("Main Camera", null);
            go.tag = "MainCamera";
            // From height 8 at z = -8, a 45° downward tilt aims the view at the origin, the middle
            // of the map between the two sides.
            go.transform.position = new Vector3(0, 8, -8);
            go.transform.rotation = Quaternion.Euler(45, 0, 0);
            Camera cam = go.AddComponent<Camera>();
            cam.orthographic = false;
            return cam;
        }

        static Camera BuildMovementCamera()
        {
            GameObject go = SceneKit.Obj("MovementCamera", null);
            go.tag = "MovementCamera";
            // With x rotated 90° the camera looks straight down the y axis, so screen x follows
            // world x and screen y follows world z.
            go.transform.position = new Vector3(0, 10, 0);
            go.transform.rotation = Quaternion.Euler(90, 0, 0);
            Camera cam = go.AddComponent<Camera>();
            cam.orthographic = true;
            // Orthographic size is half the view height in world units. 5.4 units over 540 pixels
            // gives 100 pixels per unit, and 960 pixels of half width then span 9.6 units.
            cam.orthographicSize = 5.4f;
            return cam;
        }

        static void BuildBuildings()
        {
            GameObject parent = SceneKit.Obj("Buildings", null);
            // The four houses are mirror pairs through the origin: (-3.8, 1.2) and (3.8, -1.2) sit
            // on opposite sides, and (-3.8, -1.8) and (3.8, 1.8) likewise. Each side therefore has
            // one house at x = -3.8 and one at x = 3.8.
            Vector3[] places = { new Vector3(-3.8f, 0, 1.2f), new Vector3(3.8f, 0, -1.2f), new Vector3(-3.8f, 0, -1.8f), new Vector3(3.8f, 0, 1.8f) };
            for (int i = 0; i < places.Length; i++)
            {
                GameObject house = SceneKit.Obj("House" + i, parent.transform);
                house.tag = "Building";
                house.transform.position = places[i];
                // A 1x1x1 box collider is the house's whole body, so it is the only thing physics
                // queries can hit.
                house.AddComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            }
        }

        static void BuildMatchTimer()
        {
            GameObject canvas = SceneKit.Root("MatchTimerCanvas");
            canvas.AddComponent<Canvas>();
            Text timer = SceneKit.Label("MatchTimerText", canvas.transform);
            // The label is given MatchTimerText before its canvas is activated, so the script
            // starts with its Text already present.
            timer.gameObject.AddComponent<MatchTimerText>();
            canvas.SetActive(true);
        }

        static void BuildTutorial()
        {
            GameObject root = SceneKit.Root("Tutorial");
            TutorialController tutorial = root.AddComponent<TutorialController>();
            GameObject canvas = SceneKit.Obj("TutorialCanvas", root.transform);
            canvas.AddComponent<Canvas>();
            SceneKit.Label<SetHowToWinInformationText>("HowToWin", canvas.transform);
            SceneKit.Label<SetControlsInformation>("Controls", canvas.transform);
            // The canvas is deactivated before the root is switched on. It stays hidden after the
            // root is activated, and TutorialController holds it as tutorialCanvas.
            canvas.SetActive(false);
            tutorial.tutorialCanvas = canvas;
            root.SetActive(true);
        }

        /// <summary>
        /// The end-of-match screen PlayerEndGameController names; it stays in the scene and the
        /// player's object (built next) points at it.
        /// </summary>
        static void BuildEndGameCanvas(PlayerEndGameController end)
        {
            // The canvas is a scene root rather than a child of the player, so it stays in the
            // scene while the player object that points at it is turned into a template.
            GameObject canvas = SceneKit.Root("EndGameCanvas");
            canvas.AddComponent<Canvas>();
            Transform c = canvas.transform;
            end.blackBanner = SceneKit.Image("BlackBanner", c);
            end.victoryText = SceneKit.Label("VictoryText", c);
            end.victoryText.fontSize = 60;
            end.winTypeText = SceneKit.Label("WinTypeText", c);
            end.capturedFlag = SceneKit.Image("CapturedFlag", c);

            // The chest flag is an Image, but the controller stores its GameObject; the six
            // chests, the cancel image, the front flag and the text all hang under it.
            Image chestFlag = SceneKit.Image("ChestFlag", c);
            end.chestFlag = chestFlag.gameObject;
            GameObject parentChest = SceneKit.Obj("ParentChest", chestFlag.transform);
            end.parentChest = parentChest;
            end.woodenChest = Chest("WoodenChest", parentChest.transform);
            end.goldenChest = Chest("GoldenChest", parentChest.transform);
            end.velvetChest = Chest("VelvetChest", parentChest.transform);
            end.eyeChest = Chest("EyeChest", parentChest.transform);
            end.lordsChest = Chest("LordsChest", parentChest.transform);
            end.brightChest = Chest("BrightChest", parentChest.transform);
            // The cancel image is built like the others and then has its Image disabled, so Show
            // skips it until something enables it.
            end.cancelImage = SceneKit.Image("CancelImage", parentChest.transform);
            end.cancelImage.enabled = false;
            end.chestFrontFlag = SceneKit.Image("ChestFrontFlag", chestFlag.transform);
            end.chestText = SceneKit.Label("ChestText", chestFlag.transform);
            end.chestText.fontSize = 30;

            Image scoreFlag = SceneKit.Image("ScoreFlag", c);
            end.scoreFlag = scoreFlag.gameObject;
            end.scoreText = SceneKit.Label("ScoreText", scoreFlag.transform);
            GameObject scoreIcon = SceneKit.Obj("ScoreIcon", scoreFlag.transform);
            // The score icon uses a SpriteRenderer, not a UI Image, so Show does not list it.
            scoreIcon.AddComponent<SpriteRenderer>();
            end.scoreIcon = scoreIcon;

            Image goldFlag = SceneKit.Image("GoldFlag", c);
            end.goldFlag = goldFlag.gameObject;
            end.goldText = SceneKit.Label("GoldText", goldFlag.transform);
            end.goldText.fontSize = 50;
            end.goldIcon = SceneKit.Image("GoldIcon", goldFlag.transform);

            Image returnButton = SceneKit.Image("ReturnButton", c);
            // A Button on the ReturnButton image lets Tap reach it at the path
            // EndGameCanvas/ReturnButton, but only once the canvas is shown and the button is
            // enabled.
            returnButton.gameObject.AddComponent<Button>();
            end.returnButton = returnButton;
            end.returnButtonImage = SceneKit.Image("ReturnButtonImage", returnButton.transform);
            end.returnButtonText = SceneKit.Label<SetReturnText>("ReturnButtonText", returnButton.transform);

            canvas.SetActive(true);
        }

        static GameObject Chest(string name, Transform parent)
        {
            GameObject chest = SceneKit.Image(name, parent).gameObject;
            // Each chest starts inactive, so none of them appears until it is switched on.
            chest.SetActive(false);
            return chest;
        }

        /// <summary>The player's object: Spawner, PlayerEndGameController, musicController, cameraController.</summary>
        static GameObject BuildPlayer(Camera mainCamera, Camera movementCamera, GameObject unit, GameObject flag, GameObject baseArea, GameObject gameState)
        {
            GameObject player = SceneKit.Root("Player");
            // The Spawner is wired before any other component, using the templates that Build made
            // earlier.
            WireSpawner(player.AddComponent<Spawner>(), movementCamera, unit, flag, baseArea, gameState);
            player.AddComponent<AudioListener>();

            // One looping AudioSource on the Music child is shared: both PlayerEndGameController
            // and musicController get this same instance.
            AudioSource music = SceneKit.Obj("Music", player.transform).AddComponent<AudioSource>();
            music.clip = new AudioClip();
            music.loop = true;

            PlayerEndGameController end = player.AddComponent<PlayerEndGameController>();
            end.musicAudioSource = music;
            end.woodenChestSFX = new AudioClip();
            end.goldenChestSFX = new AudioClip();
            end.rareChestSFX = new AudioClip();
            end.eyeChestSFX = new AudioClip();
            end.scoreSFX = new AudioClip();
            end.goldSFX = new AudioClip();
            // The loop walks the array that PlayerEndGameController already holds and gives each
            // slot its own AudioSource on a child named RewardAudio plus the index. The array must
            // be non-null, and its length decides how many children are made.
            for (int i = 0; i < end.rewardAudioSource.Length; i++)
            {
                end.rewardAudioSource[i] = SceneKit.Obj("RewardAudio" + i, player.transform).AddComponent<AudioSource>();
            }
            // The end-game canvas is built before Prefab(player), so it stays in the scene and the
            // template keeps references to it.
            BuildEndGameCanvas(end);

            musicController musicControl = player.AddComponent<musicController>();
            musicControl.musicAudioSource = music;
            musicControl.victoryMusic = new AudioClip();
            musicControl.defeatMusic = new AudioClip();
            musicControl.drawMusic = new AudioClip();

            cameraController cameras = player.AddComponent<cameraController>();
            cameras.mainCamera = mainCamera;
            cameras.movementCamera = movementCamera;

            Prefab(player);
            return player;
        }

        static void WireSpawner(Spawner spawner, Camera movementCamera, GameObject unit, GameObject flag, GameObject baseArea, GameObject gameState)
        {
            spawner.movementCamera = movementCamera;
            spawner.Unit = unit;
            spawner.Flag = flag;
            spawner.BaseArea = baseArea;
            // The Spawner stores the GameState component rather than its GameObject, taken from
            // the GameState template built earlier.
            spawner.gameState = gameState.GetComponent<GameState>();
        }

        static GameObject BuildPathMarker()
        {
            GameObject marker = SceneKit.Root("PathMarker");
            // The reach radius of 0.4 matches moving.touchRadius set on the unit.
            marker.AddComponent<NodeFollowHelper>().followedUnitReachRadius = 0.4f;
            LineRenderer line = marker.AddComponent<LineRenderer>();
            // The marker's line is a two-point segment, the same size as the unit's own
            // LineRenderer.
            line.positionCount = 2;
            Prefab(marker);
            return marker;
        }

        static GameObject BuildFlag()
        {
            GameObject flag = SceneKit.Root("Flag");
            flag.tag = "Flag";
            // A 0.2-radius, 1-tall capsule gives the flag a thin collider for touching and picking
            // up.
            CapsuleCollider col = flag.AddComponent<CapsuleCollider>();
            col.radius = 0.2f;
            col.height = 1f;
            FlagController controller = flag.AddComponent<FlagController>();
            controller.blueFlag = new Material();
            controller.carryHeight = 0.5f;
            GameObject fabric = SceneKit.Obj("Fabric", flag.transform);
            // Only the fabric child is tagged flagFabric; the pole gets its own material and no
            // tag.
            fabric.tag = "flagFabric";
            fabric.AddComponent<MeshRenderer>().material = new Material();
            SceneKit.Obj("Pole", flag.transform).AddComponent<MeshRenderer>().material = new Material();
            Prefab(flag);
            return flag;
        }

        static GameObject BuildBaseArea()
        {
            GameObject baseArea = SceneKit.Root("BaseArea");
            baseArea.tag = "Base";
            // The base is a trigger sphere of radius 0.6, so units pass through it and raise
            // trigger events instead of colliding.
            SphereCollider trigger = baseArea.AddComponent<SphereCollider>();
            trigger.isTrigger = true;
            trigger.radius = 0.6f;
            baseArea.AddComponent<BaseController>();
            Prefab(baseArea);
            return baseArea;
        }

        static GameObject BuildGameState()
        {
            GameObject state = SceneKit.Root("GameState");
            state.AddComponent<GameState>();
            Prefab(state);
            return state;
        }

        /// <summary>
        /// The unit: its scripts (UnitController first, the others read what its Start sets), agent,
        /// body, line, three colliders (the infantry one first: UnitFlag reads the first one's radius),
        /// twelve inactive models, and the health canvas.
        /// </summary>
        static GameObject BuildUnit(GameObject pathMarker)
        {
            GameObject unit = SceneKit.Root("Unit");
            unit.tag = "Unit";
            // The 0.4 scale shrinks everything under the unit. The collider radii 0.75, 0.9 and 1
            // become 0.3, 0.36 and 0.4 in world units, and the health canvas at local y = 3 sits
            // 1.2 above the unit.
            unit.transform.localScale = new Vector3(0.4f, 0.4f, 0.4f);

            UnitController controller = unit.AddComponent<UnitController>();
            UnitMoving moving = unit.AddComponent<UnitMoving>();
            UnitAttack attack = unit.AddComponent<UnitAttack>();
            UnitHealth health = unit.AddComponent<UnitHealth>();
            UnitDeath death = unit.AddComponent<UnitDeath>();
            unit.AddComponent<UnitFlag>();
            BotMovementController bot = unit.AddComponent<BotMovementController>();
            // Bot movement is added to every unit but starts disabled. Its roaming box is x from
            // -2 to 2 and z from -1 to 3.6, which lies mostly on the bot's side.
            bot.enabled = false;
            bot.minX = -2f;
            bot.maxX = 2f;
            bot.minZ = -1f;
            bot.maxZ = 3.6f;

            NavMeshAgent agent = unit.AddComponent<NavMeshAgent>();
            // A kinematic Rigidbody lets the colliders and triggers report contacts while physics
            // does not push the unit.
            unit.AddComponent<Rigidbody>().isKinematic = true;
            LineRenderer line = unit.AddComponent<LineRenderer>();
            line.positionCount = 2;
            line.enabled = false;

            controller.infantryCollider = Capsule(unit, 0.75f);
            controller.cavalryCollider = Capsule(unit, 0.9f);
            controller.catapultCollider = Capsule(unit, 1f);
            controller.blueMaterial = new Material();
            controller.redMaterial = new Material();
            controller.assassinBlueMaterial = new Material();
            controller.barrelBlueMaterial = new Material();
            controller.myHorse = new Material();

            // For each type name, reflection looks up two public fields on UnitController: one
            // named exactly as the type and one with Spine appended, for example archer and
            // archerSpine. If a field is missing, GetField returns null and SetValue throws, so
            // the build stops there.
            foreach (string type in MenuArmy.Types)
            {
                Transform spine;
                GameObject model = BuildModel(type, unit.transform, out spine);
                typeof(UnitController).GetField(type).SetValue(controller, model);
                typeof(UnitController).GetField(type + "Spine").SetValue(controller, spine);
            }

            // moving
            moving.unitController = controller;
            moving.agent = agent;
            moving.objectPathMarker = pathMarker;
            moving.movementAudioSource = unit.AddComponent<AudioSource>();
            moving.extraAudioSource = unit.AddComponent<AudioSource>();
            moving.sfxMovementPerson = new AudioClip();
            moving.sfxMovementCatapult = new AudioClip();
            moving.sfxHornFunny = new AudioClip();
            moving.sfxHornNormal = new AudioClip();
            moving.sfxMovementHorse = new AudioClip();
            moving.redGradient = new Gradient();
            // Both colour keys are pure red and both alpha keys are 1, so the gradient is solid
            // opaque red along its whole length.
            moving.redGradient.SetKeys(new[] { new GradientColorKey(new Color(1, 0, 0, 1), 0), new GradientColorKey(new Color(1, 0, 0, 1), 1) }, new[] { new GradientAlphaKey(1, 0), new GradientAlphaKey(1, 1) });
            // An empty array rather than null, so code that reads its Length or loops over it sees
            // zero hits.
            moving.uhitColliders = new Collider[0];
            moving.movementRotationThreshold = 60f;
            moving.thresholdDistNextNode = 0.2f;
            moving.touchRadius = 0.4f;
            moving.nodeHeight = 0.05f;
            moving.initialPointThresholdDistance = 0.3f;
            moving.buildingOverlapRadius = 0.1f;
            moving.walkingBuildingOverlapRadius = 0.8f;
            moving.largerIntersectionErrorUnitToNode = 0.3f;
            moving.movementSpeedAudioConstant = 0.5f;
            moving.attackingMovementSpeedMultiplier = 0.5f;
            moving.cavalryChargeSpeedMultiplier = 1.6f;
            moving.countChargingThreshold = 100;
            moving.chargeRotationThreshold = 20f;
            moving.attackRadiusBuffer = 0.8f;

            // attack
            attack.attackAudioSource = unit.AddComponent<AudioSource>();
            attack.sfxAttackArrow = new AudioClip();
            attack.sfxAttackCatapult = new AudioClip();
            attack.sfxAttackSword = new AudioClip();
            attack.sfxAttackSword2 = new AudioClip();
            attack.sfxAttackHeal = new AudioClip();
            attack.sfxAttackSpellCast = new AudioClip();
            attack.attackAudioWaitTime = 0.1f;
            attack.attackRotationThreshold = 25f;
            // A delay of zero means a unit turns into its attack with no wait.
            attack.DelayTurningIntoAttackTurn = 0;
            attack.shakespeareCavalryMultiplier = 1.5f;
            attack.archerLowArmourMultiplier = 1.5f;
            attack.scoutCatapultMultiplier = 1.5f;
            attack.cavalryChargingMultiplier = 1.6f;
            attack.flankingMultiplier = 1.25f;

            // death
            death.unitController = controller;
            // Each sound field gets an empty AudioClip. Code that plays them gets a clip object,
            // but no audio is produced.
            death.sinkForce = 1f;
            death.deathAudioSource = unit.AddComponent<AudioSource>();
            death.sfxDeathFemale = new AudioClip();
            death.sfxDeathMale = new AudioClip();
            death.sfxDeathHorse = new AudioClip();
            death.sfxDeathCatapult = new AudioClip();
            death.sfxDeathBarrelTick = new AudioClip();
            death.sfxDeathBarrelExplode = new AudioClip();

            // health canvas: bars, level, and the damage and heal texts that UnitHealth clones
            health.unitController = controller;
            GameObject canvas = SceneKit.Obj("HealthCanvas", unit.transform);
            // The RectTransform is added before Canvas and Billboard, so the canvas already has
            // the rect it uses as its parent for the clones.
            health.canvasParent = canvas.AddComponent<RectTransform>();
            canvas.transform.localPosition = new Vector3(0, 3, 0);
            canvas.AddComponent<Canvas>();
            canvas.AddComponent<Billboard>();
            health.redBar = Bar("RedBar", canvas.transform);
            health.healthBar = Bar("HealthBar", canvas.transform);
            // The controller and UnitHealth share one health bar object, so a change made through
            // either one shows on the same bar.
            controller.healthBar = health.healthBar.gameObject;
            health.levelText = Rect(SceneKit.Label("LevelText", canvas.transform));
            // Damage text is dark red (0.74, 0.1, 0.1) and heal text is green (0.2, 0.74, 0.2).
            // Both are templates that UnitHealth clones under canvasParent.
            health.damageText = PopupText("DamageText", canvas.transform, new Color(0.74f, 0.1f, 0.1f, 1f));
            health.healText = PopupText("HealText", canvas.transform, new Color(0.2f, 0.74f, 0.2f, 1f));

            Prefab(unit);
            return unit;
        }

        static CapsuleCollider Capsule(GameObject unit, float radius)
        {
            CapsuleCollider col = unit.AddComponent<CapsuleCollider>();
            col.radius = radius;
            // A height of twice the radius makes each capsule a sphere; for example, radius 0.75
            // gives height 1.5. All three start disabled.
            col.height = 2f * radius;
            col.enabled = false;
            return col;
        }

        static RectTransform Bar(string name, Transform parent)
        {
            Image bar = SceneKit.Image(name, parent);
            RectTransform rect = Rect(bar);
            // Both bars are 60 by 8, with the red bar made first so the health bar comes after it
            // among the canvas's children.
            rect.sizeDelta = new Vector2(60, 8);
            return rect;
        }

        static RectTransform Rect(Component c)
        {
            // Adds a RectTransform to the component's GameObject and returns it, so the UI fields
            // receive a rect rather than the Image or Text.
            return c.gameObject.AddComponent<RectTransform>();
        }

        static RectTransform PopupText(string name, Transform parent, Color color)
        {
            Text text = SceneKit.Label(name, parent);
            text.color = color;
            // The Rigidbody and TextController go on the template itself, so each clone UnitHealth
            // makes carries both.
            text.gameObject.AddComponent<Rigidbody>();
            text.gameObject.AddComponent<TextController>();
            return Rect(text);
        }

        /// <summary>
        /// One unit model: its Animator, its spine (where a carried flag sits), the hands the
        /// recolouring looks for, the horse and the quiver, the ballista's crossbow animator and the
        /// barrel's explosion (its first child).
        /// </summary>
        static GameObject BuildModel(string type, Transform unit, out Transform spine)
        {
            GameObject model = SceneKit.Obj(type, unit);
            model.AddComponent<Animator>();
            if (type == "barrel")
            {
                // The barrel gets its MeshRenderer and then its Explosion child before Body and
                // Spine, so Explosion is child 0. The explosion starts inactive.
                model.AddComponent<MeshRenderer>();
                SceneKit.Obj("Explosion", model.transform).SetActive(false);
            }
            SceneKit.Obj("Body", model.transform).AddComponent<SkinnedMeshRenderer>();
            spine = SceneKit.Obj("Spine", model.transform).transform;
            // The spine sits 1.2 up in model space. With the unit's 0.4 scale, a carried flag ends
            // up 0.48 above the unit's pivot.
            spine.localPosition = new Vector3(0, 1.2f, 0);
            if (type == "catapult" || type == "ram" || type == "ballista" || type == "barrel")
            {
                // The four siege types keep an unrotated spine. The archer is turned (0, 330, -90)
                // and every other type (0, 270, -90).
                spine.localRotation = Quaternion.Euler(0, 0, 0);
            }
            else if (type == "archer")
            {
                spine.localRotation = Quaternion.Euler(0, 330, -90);
            }
            else
            {
                spine.localRotation = Quaternion.Euler(0, 270, -90);
            }
            if (type == "ballista")
            {
                SceneKit.Obj("Crossbow", model.transform).AddComponent<Animator>();
            }
            // Only non-siege types get hands, and both are parented to the spine rather than to
            // the model.
            if (type != "catapult" && type != "ram" && type != "ballista" && type != "barrel")
            {
                Hand("Bip001 L Hand", spine);
                Hand("Bip001 R Hand", spine);
            }
            if (type == "cavalry")
            {
                // Only cavalry gets the horse mesh, and it sits under the model, not the spine.
                SceneKit.Obj("WK_Horse_A", model.transform).AddComponent<SkinnedMeshRenderer>();
            }
            if (type == "archer")
            {
                SceneKit.Obj("WK_Units_quiver", spine).AddComponent<MeshRenderer>();
            }
            // Every model starts inactive, so a fresh unit shows none of the twelve until
            // something activates one.
            model.SetActive(false);
            return model;
        }

        static void Hand(string name, Transform spine)
        {
            // Each hand carries one Weapon child with a MeshRenderer, so every hand has something
            // to recolour.
            GameObject hand = SceneKit.Obj(name, spine);
            SceneKit.Obj("Weapon", hand.transform).AddComponent<MeshRenderer>();
        }
    }
}
