/*
 * Builds the persistent game scene in code: a camera with a Cinemachine brain, an event system,
 * one Managers object holding the global systems, the cutscene cameras, the player and a single
 * HUD canvas. Each component is added to a new GameObject, and chained SetField calls fill its
 * serialized fields with shared assets, localized UI strings and FMOD event references. Some
 * wiring crosses builders: the DailyLoopHandler made on Managers is passed into BuildHud so its
 * sleep-message fields can point at HUD objects. Order matters wherever a later line reads an
 * earlier result.
 */
using System.Collections.Generic;
using Cinemachine;
using FMODUnity;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using SeldeZa;
using SeldeZa.Vibration;
using TMPro;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.UI;
using static Quatabex.Start.SceneKit;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>The persistent scene: camera, managers, the player and the HUD; levels load next to it.</summary>
        static void BuildGame()
        {
            // The MainCamera tag is what Camera.main looks for. The camera sits at z = -10 so
            // objects at z = 0 are in front of it, and the CinemachineBrain lets the cutscene
            // virtual cameras drive it.
            var camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 0, -10);
            camera.gameObject.AddComponent<CinemachineBrain>();
            // A single EventSystem routes pointer and navigation events to the HUD buttons that
            // are built later.
            new GameObject("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>();

            // One persistence asset is fetched here and passed to every component built in this
            // method that saves or loads: GlobalDataManager, PersistenceRunner, ClockManager and
            // DailyLoopHandler. The dialogue commands read the same Assets.Persistence.
            var persistence = Assets.Persistence;
            var managers = Go("Managers");
            // This blackboard is on Managers and goes to GlobalDataManager. The player gets its
            // own separate BinderBlackboard in BuildPlayer.
            var blackboard = managers.AddComponent<BinderBlackboard>();
            // SetField returns the component it was called on, which is why the calls chain and
            // why a chain's result can be kept typed, as daily is below. Starting wares begin as
            // an empty list, and there is exactly one trade perk.
            managers.AddComponent<GlobalDataManager>().SetField("persistenceSystem", persistence).SetField("blackboard", blackboard)
                .SetField("saveFileName", "SaveGame.json").SetField("startingWaresId", new List<string>())
                .SetField("tradePerks", new List<TradePerk> { new TradePerk { vendorName = "Fisher", description = "The catch of the day at cost" } })
                .SetField("numWaresInTheGameVar", Assets.Get<IntVariable>("NumWaresInTheGame"))
                .SetField("bottleSpawnLvlVar", Assets.Get<IntVariable>("BottleSpawnLevel"))
                .SetField("dayBottlesUnlockedVar", Assets.Get<IntVariable>("DayBottlesUnlocked"))
                .SetField("playerMoney", Assets.Get<IntVariable>("PlayerMoney")).SetField("discountyPoints", Assets.Get<IntVariable>("DiscountyPoints"));
            managers.AddComponent<PersistenceRunner>().SetField("persistenceSystem", persistence);
            // The keeper's array holds the Instance of each of the three database singletons, read
            // while the scene is being built.
            managers.AddComponent<SingletonScriptableObjectKeeper>().scriptableObjects = new ScriptableObject[]
                { SingletonScriptableObject<ItemDatabase>.Instance, SingletonScriptableObject<BelongingDatabase>.Instance, SingletonScriptableObject<IconDatabase>.Instance };
            // Each weekday name is a LocalizedString key in the UI table made by Text. For
            // example, "Monday" becomes the entry Monday of that table.
            managers.AddComponent<ClockManager>().SetField("persistenceSystem", persistence)
                .SetField("timeOfDaySettings", Assets.TimeOfDay).SetField("stateOfDaySettings", Assets.StateOfDay)
                .SetField("mondayRef", Text("Monday")).SetField("tuesdayRef", Text("Tuesday")).SetField("wednesdayRef", Text("Wednesday"))
                .SetField("thursdayRef", Text("Thursday")).SetField("fridayRef", Text("Friday")).SetField("saturdayRef", Text("Saturday"))
                .SetField("sundayRef", Text("Sunday"));
            // startLevel and mainMenuLevel are given the same value, MainMenu. Changing one does
            // not change the other.
            managers.AddComponent<LevelManager>().SetField("currentLevelNameVar", Assets.CurrentLevelName)
                .SetField("startLevel", MainMenu).SetField("mainMenuLevel", MainMenu).SetField("emptyLevel", Empty);
            managers.AddComponent<GamepadManager>().SetField("gamepadChangedEvent", Assets.Get<GamepadGameEvent>("GamepadChanged"));
            managers.AddComponent<UIMenuManager>();
            managers.AddComponent<NavigationManager>();
            // FMOD events are looked up by path string. The six door sounds come in open/close
            // pairs for plain, camper and sliding doors.
            managers.AddComponent<VFXManager>().SetField("doorOpenER", EventReference.Find("event:/SFX/Doors/DoorOpen"))
                .SetField("doorCloseER", EventReference.Find("event:/SFX/Doors/DoorClose")).SetField("camperDoorOpenER", EventReference.Find("event:/SFX/Doors/CamperDoorOpen"))
                .SetField("camperDoorCloseER", EventReference.Find("event:/SFX/Doors/CamperDoorClose"))
                .SetField("slidingDoorOpenER", EventReference.Find("event:/SFX/Doors/SlidingDoorOpen"))
                .SetField("slidingDoorCloseER", EventReference.Find("event:/SFX/Doors/SlidingDoorClose"));
            managers.AddComponent<WeatherManager>();
            managers.AddComponent<DeliveryManager>().SetField("deliveryArrivedRef", Text("DeliveryArrived"))
                .SetField("deliveryArrivedBodyRef", Text("DeliveryArrivedBody"));
            managers.AddComponent<MainCinemachineTargetGroup>();
            // The late-opening teleporter reads the shared ShopStatus variable and gets a title
            // and body string for its warning.
            managers.AddComponent<LateOpeningTeleporter>().SetField("shopStatusVariable", Assets.Get<ShopStatusVariable>("ShopStatus"))
                .SetField("lateWarningRef", Text("LateWarning")).SetField("lateWarningBodyRef", Text("LateWarningBody"));
            // The interaction system gets two cursor sets, default and sponge, each with an idle
            // and an on-focus cursor, plus a grey focus cursor and an invisible one. Its default
            // idle cursor is the same Assets.IdleCursor that SetCustomCursor gets below.
            managers.AddComponent<InteractionSystem>().SetField("currentLevelNameVar", Assets.CurrentLevelName)
                .SetField("defaultCursorIdle", Assets.IdleCursor).SetField("defaultCursorOnFocus", Assets.Cursor("CursorOnFocus"))
                .SetField("defaultCursorOnFocusGrey", Assets.Cursor("CursorOnFocusGrey")).SetField("spongeCursorIdle", Assets.Cursor("CursorSponge"))
                .SetField("spongeCursorOnFocus", Assets.Cursor("CursorSpongeOnFocus")).SetField("invisibleCursor", Assets.Cursor("CursorInvisible"))
                .SetField("itemStackSelectedGameEvent", Assets.Get<ItemStackGameEvent>("ItemStackSelected"))
                .SetField("itemStackDeselectedGameEvent", Assets.Get<ItemStackGameEvent>("ItemStackDeselected"))
                .SetField("itemStackBeforeUseGameEvent", Assets.Get<ItemStackUsedEventArgsGameEvent>("ItemStackBeforeUse"))
                .SetField("itemStackUsedGameEvent", Assets.Get<ItemStackUsedEventArgsGameEvent>("ItemStackUsed"))
                .SetField("canPickWares", Assets.Get<BoolVariable>("CanPickWares")).SetField("canPickPlaceables", Assets.Get<BoolVariable>("CanPickPlaceables"))
                .SetField("wallsInScene", Assets.Get<WallCollection>("WallsInScene"))
                .SetField("pickUpItemRef", Text("PickUpItem")).SetField("pickUpRef", Text("PickUp")).SetField("placeItemRef", Text("PlaceItem"))
                .SetField("placeRef", Text("Place")).SetField("fmodFailSoundER", EventReference.Find("event:/SFX/UI/Fail"));
            // daily is kept in a local because more fields are set on it later: tickTockFmod just
            // below, and the transition messages inside BuildHud once those HUD objects exist.
            var daily = managers.AddComponent<DailyLoopHandler>().SetField("dailyLoopSettings", Assets.DailyLoop).SetField("persistenceSystem", persistence)
                .SetField("sleepStartedEvent", Assets.Get<GameEvent>("SleepStarted")).SetField("sleepEndedEvent", Assets.Get<GameEvent>("SleepEnded"))
                .SetField("transitionedToNewDayEvent", Assets.Get<GameEvent>("TransitionedToNewDay"))
                .SetField("dirtCleanedToday", Assets.Get<IntVariable>("DirtCleanedToday")).SetField("friendshipEventsToday", Assets.Get<IntVariable>("FriendshipEventsToday"))
                .SetField("gettingSleepyRef", Text("GettingSleepy")).SetField("gettingSleepyBodyRef", Text("GettingSleepyBody"));
            // The ticking clock sound is a StudioEventEmitter on the Managers object. Its
            // EventReference is set here before the emitter is handed to the daily loop handler.
            var tickTock = managers.AddComponent<StudioEventEmitter>();
            tickTock.EventReference = EventReference.Find("event:/SFX/Clock/TickTock");
            daily.SetField("tickTockFmod", tickTock);
            // BuildShopManagers receives this same Managers object.
            BuildShopManagers(managers);

            // The four rumble strengths rise from 0.2 through 0.4 and 0.7 to 1.
            new GameObject("ControllerVibration").AddComponent<ControllerVibration>()
                .SetField("_lowFrequency", 0.2f).SetField("_medFrequency", 0.4f)
                .SetField("_highFrequency", 0.7f).SetField("_veryHighFrequency", 1f);
            // SteamManager and the custom cursor each sit on their own root object rather than
            // under Managers.
            new GameObject("SteamManager").AddComponent<SteamManager>();
            new GameObject("CustomCursor").AddComponent<SetCustomCursor>().SetField("cursorIdle", Assets.IdleCursor);

            // Cutscene cameras and the player are built before the HUD. BuildHud takes daily so it
            // can fill the handler's remaining fields.
            BuildCutsceneCameras();
            BuildPlayer();
            BuildHud(daily);
        }

        /// <summary>
        /// Every key passed here is resolved against the table named UI. SettingsOptions uses
        /// ShopText instead, so its labels come from a different helper.
        /// </summary>
        static LocalizedString Text(string key) => new LocalizedString("UI", key);

        static void BuildCutsceneCameras()
        {
            var cutscenes = Go("CutsceneManager");
            // Cam adds a child of the CutsceneManager object with a virtual camera at the given
            // priority. All three callers pass 0, so no camera outranks another at start.
            CinemachineVirtualCamera Cam(string name, int priority)
            {
                var cam = Go(name, cutscenes.transform).AddComponent<CinemachineVirtualCamera>();
                cam.Priority = priority;
                return cam;
            }
            // The cutscene target is an empty child whose transform is handed over as targetObj.
            // The NPC collection and free-camera flag are shared assets looked up by name.
            cutscenes.AddComponent<CutsceneManager>().SetField("closeCam", Cam("CloseCam", 0)).SetField("normalCam", Cam("NormalCam", 0))
                .SetField("wideCam", Cam("WideCam", 0)).SetField("targetObj", Go("CutsceneTarget", cutscenes.transform).transform)
                .SetField("isFreeCameraVariable", Assets.Get<BoolVariable>("IsFreeCamera")).SetField("nPCsInScene", Assets.Get<NPCCollection>("NPCsInScene"))
                .SetField("PlayerCutsceneTeleportedEvent", Assets.Get<GameEvent>("PlayerCutsceneTeleported"));
        }

        static void BuildPlayer()
        {
            // The tag goes on the root object, the same one that carries the Rigidbody2D, the
            // collider and the controller.
            var player = Go("Player");
            player.tag = "Player";
            // There are ten slots, three of them available at first. BuildHud makes exactly ten
            // slot views to match, so changing one count means changing the other.
            player.AddComponent<PlayerInventoryHolder>().SetField("inventorySize", 10).SetField("availableSlots", 3);
            // A gravity scale of 0 keeps Physics2D gravity from pulling the body. With the default
            // scale of 1 it would accelerate downward.
            var body = player.AddComponent<Rigidbody2D>();
            body.gravityScale = 0;
            // The collider is 0.6 by 0.4 units, wider than it is tall.
            player.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 0.4f);
            // The sprite is a child object, so the Animator and HumanCommonGFX sit beside the
            // sprite rather than on the physics root.
            var gfxObject = SpriteObject("PlayerSprite", player.transform);
            var gfx = gfxObject.gameObject.AddComponent<HumanCommonGFX>().SetField("animator", gfxObject.gameObject.AddComponent<Animator>())
                .SetField("spriteRenderer", gfxObject);
            // With canMove off, AIPath does not move the object itself. The Seeker added next is
            // the component AIPath uses to request paths, and PlayerController receives the
            // AIPath.
            var aiPath = player.AddComponent<Pathfinding.AIPath>();
            aiPath.canMove = false;
            player.AddComponent<Pathfinding.Seeker>();
            // Sprint dust is a second sprite child. Its one ParticleSystem goes both to
            // ParticleView and to the controller's sprintParticleSystem.
            var dust = SpriteObject("SprintDust", player.transform);
            var sprint = dust.gameObject.AddComponent<ParticleSystem>();
            dust.gameObject.AddComponent<ParticleView>().SetField("particles", sprint).SetField("view", dust);
            // The controller's blackboard is a new BinderBlackboard on the player, separate from
            // the one on Managers.
            player.AddComponent<PlayerController>().SetField("humanCommonGfx", gfx).SetField("aiPath", aiPath)
                .SetField("binderBlackboard", player.AddComponent<BinderBlackboard>()).SetField("sprintParticleSystem", sprint)
                .SetField("sprintModifierVar", Assets.Get<FloatVariable>("SprintModifier"));
            player.AddComponent<PlayerPersistence>();
        }

        static void BuildHud(DailyLoopHandler daily)
        {
            // Every HUD element is a child of this one canvas, and each Build call below receives
            // its transform. Within a canvas, later siblings draw over earlier ones, which is why
            // the fade overlay is created last.
            var hud = UiCanvas("HUD").transform;

            // Clock and money share one panel with a CanvasGroup. ClockAndMoneyUI gets the group
            // and both child objects, with clockShownAtStart set to true.
            var clockPanel = Ui("ClockAndMoney", hud);
            var clockGroup = clockPanel.AddComponent<CanvasGroup>();
            var clock = Ui("Clock", clockPanel.transform);
            // Hours and minutes start with the placeholder text "00".
            clock.AddComponent<DigitalClock>().SetField("hourTMP", UiText("Hours", clock.transform, "00"))
                .SetField("minuteTMP", UiText("Minutes", clock.transform, "00"));
            var money = Ui("Money", clockPanel.transform);
            // This money label is not assigned to any field. ClockAndMoneyUI receives only its
            // parent, moneyGO.
            UiText("MoneyAmount", money.transform, "0");
            clockPanel.AddComponent<ClockAndMoneyUI>().SetField("canvasGroup", clockGroup).SetField("clockGO", clock).SetField("moneyGO", money)
                .SetField("dayOfWeekTMP", UiText("DayOfWeek", clockPanel.transform, "")).SetField("clockShownAtStart", true);

            var inventory = Ui("Inventory", hud);
            var slots = new List<InventoryManagerUI.SlotView>();
            var content = Ui("Slots", inventory.transform);
            // Ten slot views match the player's inventorySize of 10. Each view holds its root, an
            // icon Image, a quantity text and a selected frame that starts hidden.
            for (int i = 0; i < 10; i++)
            {
                var slot = Ui($"Slot{i}", content.transform);
                var icon = Ui("Icon", slot.transform).AddComponent<Image>();
                var frame = UiImage("Selected", slot.transform, "SlotSelected").gameObject;
                frame.SetActive(false);
                slots.Add(new InventoryManagerUI.SlotView { root = slot, icon = icon, quantityText = UiText("Quantity", slot.transform, ""), selectedFrame = frame });
            }
            inventory.AddComponent<InventoryManagerUI>().SetField("canvasGroup", inventory.AddComponent<CanvasGroup>()).SetField("content", content)
                .SetField("slots", slots).SetField("selectedItemNameText", UiText("SelectedItem", inventory.transform, ""))
                .SetField("hasInventoryVar", Assets.Get<BoolVariable>("HasInventory"));

            var glyphs = Ui("InteractionGlyphs", hud);
            // Prompt adds a named child to the glyph panel with a key glyph named after it, so
            // "Interact" gets "InteractKey". It returns the child so it can be wired.
            GameObject Prompt(string name)
            {
                var prompt = Ui(name, glyphs.transform);
                UiGlyph(name + "Key", prompt.transform);
                return prompt;
            }
            // Interact and Interact1 are kept in locals because each needs a text child and is
            // also passed as an object. Navigate, Hold and Back are only passed as objects.
            var interact = Prompt("Interact");
            var interact1 = Prompt("Interact1");
            glyphs.AddComponent<InteractionGlyphs>().SetField("canvasGroup", glyphs.AddComponent<CanvasGroup>())
                .SetField("interactTMP", UiText("InteractText", interact.transform, "")).SetField("interact1TMP", UiText("Interact1Text", interact1.transform, ""))
                .SetField("navigateGO", Prompt("Navigate")).SetField("interactGO", interact)
                .SetField("interact1GO", interact1).SetField("holdGO", Prompt("Hold"))
                .SetField("backGO", Prompt("Back"));

            // The panel and its active indicator both start hidden. The button is parented to the
            // panel, so it is hidden along with it.
            var cleaning = Ui("Cleaning", hud);
            var cleaningPanel = UiImage("CleaningPanel", cleaning.transform).gameObject;
            cleaningPanel.SetActive(false);
            var cleaningActive = UiImage("CleaningActive", cleaningPanel.transform).gameObject;
            cleaningActive.SetActive(false);
            var cleaningUi = cleaning.AddComponent<CleaningUI>().SetField("panel", cleaningPanel).SetField("allowDirtSpawn", Assets.Get<BoolVariable>("AllowDirtSpawn"))
                .SetField("dirtCleanedToday", Assets.Get<IntVariable>("DirtCleanedToday")).SetField("activeIndicator", cleaningActive)
                .SetField("cleanedTodayTMP", UiText("CleanedToday", cleaningPanel.transform, "0"));
            // The button is created after CleaningUI exists, so its ToggleCleaning method group
            // can be bound directly.
            UiButton("CleaningButton", cleaningPanel.transform, cleaningUi.ToggleCleaning);

            // The quest log starts inactive and is passed to the notification UI as questUI.
            var questLog = Ui("QuestUI", hud);
            questLog.SetActive(false);
            var questUi = questLog.AddComponent<QuestUI>();
            var questNotes = Ui("QuestNotifications", hud);
            questNotes.AddComponent<QuestObjectiveNotificationUI>().SetField("canvasGroup", questNotes.AddComponent<CanvasGroup>())
                .SetField("questNameTmp", UiText("QuestName", questNotes.transform, "")).SetField("objectiveDescriptionTmp", UiText("Objective", questNotes.transform, ""))
                .SetField("questSystem", Assets.Quests).SetField("hasPDA", Assets.Get<BoolVariable>("HasPDA"))
                .SetField("questObjectiveUpdatedGameEvent", Assets.Get<QuestObjectiveUpdatedArgsGameEvent>("QuestObjectiveUpdated"))
                .SetField("questCompletedGameEvent", Assets.Get<QuestSettingGameEvent>("QuestStatusUpdated")).SetField("questUI", questUi);
            var tracked = Ui("TrackedQuest", questNotes.transform);
            // GetComponent fetches the same notification instance again so its tracked-quest
            // fields can be filled once the tracked child exists. Both chains configure that one
            // component.
            questNotes.GetComponent<QuestObjectiveNotificationUI>().SetField("trackedCanvasGroup", tracked.AddComponent<CanvasGroup>())
                .SetField("trackedLayoutGroup", tracked.AddComponent<VerticalLayoutGroup>())
                .SetField("trackedQuestNameTmp", UiText("TrackedQuestName", tracked.transform, ""))
                .SetField("trackedObjectiveDescriptionTmp", UiText("TrackedObjective", tracked.transform, ""))
                .SetField("trackedBackground", UiImage("TrackedBackground", tracked.transform, "Panel"))
                .SetField("wholeLayoutGroup", questNotes.AddComponent<VerticalLayoutGroup>())
                .SetField("layoutGroup", Ui("Popups", questNotes.transform).AddComponent<VerticalLayoutGroup>())
                .SetField("obejctiveVerticalLayout", Ui("Objectives", tracked.transform).AddComponent<VerticalLayoutGroup>());

            var cutsceneUi = Ui("CutsceneUI", hud);
            cutsceneUi.AddComponent<CutsceneUI>().SetField("cutsceneRoot", Ui("CutsceneBars", cutsceneUi.transform));

            // The sleep messages start fully transparent (alpha 0), and the three-days text starts
            // inactive. Both are then handed to the DailyLoopHandler from BuildGame, which is why
            // BuildHud takes it as a parameter.
            var sleep = Ui("SleepMessages", hud);
            var sleepGroup = sleep.AddComponent<CanvasGroup>();
            sleepGroup.alpha = 0;
            UiText("NewDayText", sleep.transform, "A new day begins...");
            var threeDays = UiText("ThreeDaysLater", sleep.transform, "Three days later...").gameObject;
            threeDays.SetActive(false);
            daily.SetField("transitionMessages", sleepGroup).SetField("threeDaysLaterGO", threeDays);

            // These sections are created in this order, so their objects end up as canvas siblings
            // in the same order.
            BuildDialogue(hud);
            BuildPanels(hud);
            BuildMenus(hud);
            BuildPda(hud);
            BuildOrderManagers(hud);
            BuildStory(hud);

            // The overlay is created after every other section, so as the final sibling it draws
            // over all other HUD elements. TransitionManager receives its CanvasGroup as
            // fadeCanvasGroup.
            var fade = UiImage("FadeOverlay", hud, "Black");
            fade.color = Color.black;
            var fadeGroup = fade.gameObject.AddComponent<CanvasGroup>();
            fade.gameObject.AddComponent<TransitionManager>().SetField("fadeCanvasGroup", fadeGroup);
        }

        /// <summary>Two full-screen panels the HUD opens: the notebook keeps the game running behind it hidden
        /// (DefaultUIBehaviour), the newspaper freezes play while it is open (StopInputWhileActive) and hides the two
        /// HUD buttons (ToggleOtherGameObjects).</summary>
        static void BuildPanels(Transform hud)
        {
            // Both panels start inactive. Their HUD buttons only set them active; neither button
            // closes them.
            var notebook = UiImage("Notebook", hud, "Notebook").gameObject;
            notebook.SetActive(false);
            notebook.AddComponent<DefaultUIBehaviour>();
            UiText("NotebookText", notebook.transform, "Notes");
            var notebookButton = UiButton("NotebookButton", hud, () => notebook.SetActive(true));

            var newspaper = UiImage("Newspaper", hud, "Newspaper").gameObject;
            newspaper.SetActive(false);
            newspaper.AddComponent<StopInputWhileActive>();
            var newspaperButton = UiButton("NewspaperButton", hud, () => newspaper.SetActive(true));
            // The newspaper is given both HUD buttons, which exist only after both UiButton calls,
            // so this line must come after them.
            newspaper.AddComponent<ToggleOtherGameObjects>().SetField("gameObjects", new[] { notebookButton.gameObject, newspaperButton.gameObject });
        }

        /// <summary>The dialogue box and the runner that feeds it the .yarn scripts, with the game's commands.</summary>
        static void BuildDialogue(Transform hud)
        {
            var dialogue = Ui("Dialogue", hud);
            // The raycast blocker and the dialogue box are the two objects handed to the dialogue
            // UI. The blocker is switched off further down, after the wiring.
            var blocker = Ui("RaycastBlocker", dialogue.transform);
            var container = Ui("DialogueContainer", dialogue.transform);
            var box = Ui("DialogueBox", container.transform);
            // The box, not its container, becomes the dialogueContainer field. The container
            // carries DialogueContainerUI instead, whose line and speaker texts live inside the
            // box.
            var ui = dialogue.AddComponent<YarnToQuatabexDialogueUI>().SetField("dialogueContainer", box).SetField("raycastBlockerPanel", blocker);
            container.AddComponent<DialogueContainerUI>().SetField("lineTmp", UiText("Line", box.transform, ""))
                .SetField("speakerNameTmp", UiText("Speaker", box.transform, ""));
            blocker.SetActive(false);
            // startAutomatically is off, so the runner does not start a node on its own when the
            // scene loads. Its dialogue UI and variable storage are the Quatabex components on the
            // same object.
            var runner = dialogue.AddComponent<Yarn.Unity.DialogueRunner>();
            runner.dialogueUI = ui;
            runner.variableStorage = dialogue.AddComponent<QuatabexToYarnVariableStorage>();
            runner.startAutomatically = false;
            // The custom commands get the runner they serve, plus the money, quest, persistence,
            // placeable and friendship assets and the cooled item tag.
            dialogue.AddComponent<QuatabexToYarnSpinnerCustomCommands>().SetField("dialogueRunner", runner)
                .SetField("playerMoney", Assets.Get<IntVariable>("PlayerMoney")).SetField("questSystem", Assets.Quests)
                .SetField("persistenceSystem", Assets.Persistence).SetField("placeablePlacedEvent", Assets.Get<PlaceableGameEvent>("PlaceablePlaced"))
                .SetField("friendshipChangedGameEvent", Assets.Get<FriendshipChangedGameEvent>("FriendshipChanged"))
                .SetField("cooledItemTag", Assets.Cooled);
        }

        /// <summary>The game menu (PDA button), the pause menu with its settings, and the modal window.</summary>
        static void BuildMenus(Transform hud)
        {
            var menus = hud.gameObject;
            // OpenGameMenuScript and PauseUI both sit on the HUD canvas object itself, not on a
            // child.
            menus.AddComponent<OpenGameMenuScript>().SetField("pdaUnlocked", Assets.Get<BoolVariable>("PDAUnlocked"));

            var pause = Ui("PauseMenu", hud);
            var settingsPanel = Ui("SettingsPanel", hud);
            // languageCodes lists two codes, "en" and "de". The label's starting text is
            // "English".
            var settings = settingsPanel.AddComponent<SettingsUI>().SetField("settingsPanel", settingsPanel)
                .SetField("languageTMP", UiText("Language", settingsPanel.transform, "English"))
                .SetField("languageCodes", new List<string> { "en", "de" });
            UiButton("LanguageButton", settingsPanel.transform, settings.NextLanguage);
            SettingsOptions(settings, settingsPanel.transform);
            settingsPanel.AddComponent<CloseOnExitPress>().SetField("objectToBeClosed", settingsPanel)
                .SetField("closeAction", UnityEngine.InputSystem.InputActionReference.Create(new PlayerInputActions().UI.Exit));
            // The settings panel is hidden only after its components are added. It is a sibling of
            // the pause menu, not a child, so hiding the pause menu does not hide it.
            settingsPanel.SetActive(false);
            UiText("PauseTitle", pause.transform, "Paused");
            var pauseUi = menus.AddComponent<PauseUI>().SetField("hasPDA", Assets.Get<BoolVariable>("HasPDA")).SetField("pauseUIGO", pause)
                .SetField("settingsUI", settings);
            UiButton("SettingsButton", pause.transform, settings.Open);
            // The main-menu button closes the pause UI first, then calls ReturnToMainMenu on the
            // LevelManager singleton.
            UiButton("MainMenuButton", pause.transform, () => { pauseUi.CloseUI(); SingletonFindableMonobehavior<LevelManager>.Instance.ReturnToMainMenu(); });
            pause.SetActive(false);

            var modal = Ui("ModalWindow", hud);
            var box = Ui("ModalBox", modal.transform);
            // window is still null when ModalButton's lambdas are made. Each lambda reads the
            // variable at click time, after the assignment below, so clicks reach the real
            // ModalWindow. The buttons must exist first because the window's fields take them.
            ModalWindow window = null;
            ClickButton ModalButton(string name, System.Action<ModalWindow> onClick) => UiClickButton(name, box.transform, () => onClick(window));
            var horizontal = Ui("Horizontal", box.transform);
            var vertical = Ui("Vertical", box.transform);
            var dark = UiImage("DarkBackground", modal.transform, "Dark").gameObject;
            var title = UiText("Title", box.transform, "");
            // The tuple creates the confirm, cancel and alternative buttons in that order, calling
            // Confirm, Decline and Alternative on the window.
            var (confirm, cancel, alternative) = (ModalButton("ModalConfirm", w => w.Confirm()), ModalButton("ModalCancel", w => w.Decline()),
                ModalButton("ModalAlternative", w => w.Alternative()));
            var verticalText = UiText("VerticalText", vertical.transform, "");
            var fixer = box.AddComponent<ModalWindowLayoutFixer>();
            (fixer.headerField, fixer.contentField, fixer.layoutElement, fixer.characterWrapLimit) = (title, verticalText, box.AddComponent<LayoutElement>(), 40);
            window = modal.AddComponent<ModalWindow>().SetField("modalWindowBox", box).SetField("darkBackgroundPanel", dark)
                .SetField("titleTMP", title).SetField("headerArea", Ui("Header", box.transform).transform)
                .SetField("verticalLayoutArea", vertical.transform).SetField("verticalText", verticalText)
                .SetField("verticalImage", UiImage("VerticalImage", vertical.transform, "Blank"))
                .SetField("horizontalLayoutArea", horizontal.transform).SetField("horizontalText", UiText("HorizontalText", horizontal.transform, ""))
                .SetField("horizontalImage", UiImage("HorizontalImage", horizontal.transform, "Blank"))
                .SetField("inputField", Ui("InputField", box.transform).AddComponent<TMP_InputField>())
                .SetField("confirmButtonTMP", UiText("ConfirmLabel", confirm.transform, "OK")).SetField("cancelButtonTMP", UiText("CancelLabel", cancel.transform, "Cancel"))
                .SetField("alternativeButtonTMP", UiText("AltLabel", alternative.transform, ""))
                .SetField("confirmClickButton", confirm).SetField("cancelClickButton", cancel)
                .SetField("alternativeClickButton", alternative).SetField("glyphArea", Ui("ModalGlyphs", box.transform));
            // The box and the dark background start hidden, while the ModalWindow object itself
            // stays active.
            box.SetActive(false);
            dark.SetActive(false);

            var belongings = Ui("BelongingUnlock", hud);
            var panel = Ui("BelongingPanel", belongings.transform);
            belongings.AddComponent<BelongingUnlockUI>().SetField("panel", panel).SetField("iconImage", Ui("Icon", panel.transform).AddComponent<Image>())
                .SetField("nameText", UiText("Name", panel.transform, "")).SetField("descriptionText", UiText("Description", panel.transform, ""))
                .SetField("confirmButton", UiButton("BelongingConfirm", panel.transform, null));
            panel.SetActive(false);
        }

        /// <summary>A settings screen's buttons beside the language: sprint held or toggled, screen shake, slow tooltips.</summary>
        static void SettingsOptions(SettingsUI settings, Transform screen)
        {
            // The three labels start empty. The hold/toggle and on/off strings come from ShopText
            // rather than Text.
            settings.SetField("sprintModeTMP", UiText("SprintMode", screen, "")).SetField("screenShakeTMP", UiText("ScreenShake", screen, ""))
                .SetField("slowItemPanelTMP", UiText("SlowItemPanel", screen, "")).SetField("slowItemPanel", Assets.Get<BoolVariable>("SlowItemPanel"))
                .SetField("sprintHoldRef", ShopText("SprintHold")).SetField("sprintToggleRef", ShopText("SprintToggle"))
                .SetField("onRef", ShopText("On")).SetField("offRef", ShopText("Off"));
            // Each button is bound to the matching SettingsUI toggle method and parented to the
            // given screen.
            UiButton("SprintModeButton", screen, settings.ToggleSprintMode);
            UiButton("ScreenShakeButton", screen, settings.ToggleScreenShake);
            UiButton("SlowItemPanelButton", screen, settings.ToggleSlowItemPanel);
        }
    }
}
