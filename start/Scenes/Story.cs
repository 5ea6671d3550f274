/*
 * Builds the story's scene objects in code rather than loading them from a scene asset. BuildStory
 * fills the persistent HUD's dialogue, cutscene, quest, music and telemetry parts;
 * BuildOutsideShopStory builds the harbour's fisherman, cutscenes, intro, pipes, market stall and
 * tutorials; BuildCamperStory builds the sleeping tutorial and the camper's dialogue. Each builder
 * makes objects through the SceneKit helpers, adds components and fills their serialized fields
 * with chained SetField calls, which return the component so the chain continues. Where a
 * component must not wake before its fields are set, its object is deactivated first and
 * reactivated afterwards, because Unity delays Awake and OnEnable on an inactive object until it
 * is shown.
 */
using System.Collections.Generic;
using Cinemachine;
using FMODUnity;
using Pathfinding;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.Localization;
using UnityEngine.UI;
using Yarn.Unity;
using static Quatabex.Start.SceneKit;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>The story's part of the persistent scene: the dialogue box's option buttons, inner cutscene box and
        /// input, the player as a speaker, the tutorial, shake, music, achievement and telemetry managers, the planner,
        /// the quest banner, the trade deal screen and the guys box.</summary>
        static void BuildStory(Transform hud)
        {
            // The dialogue's option buttons, inner box and input must exist on the HUD before
            // anything below looks them up.
            BuildDialogueParts(hud.Find("Dialogue"));
            // The player gets an NPC of its own under the Player object, so scripts can name the
            // player as a speaker; GameObject.Find throws further on if no Player object exists
            // yet.
            Go("PlayerSpeaker", GameObject.Find("Player").transform).AddComponent<NPC>().SetField("npcSettings", Assets.PlayerSpeaker);
            Go("DialogueCameraTarget").AddComponent<DialogueCameraTarget>();

            // One object each: a singleton's duplicate takes its whole object with it
            Go("TutorialManager").AddComponent<TutorialManager>();
            // The impulse source and the shake utility share one object, so the utility sits
            // beside the source it drives.
            var shake = Go("ScreenShake");
            shake.AddComponent<CinemachineImpulseSource>();
            shake.AddComponent<ScreenShakeUtility>();
            Go("AchievementManager").AddComponent<AchievementManager>();
            var music = Go("MusicManager");
            // The emitter is added to the manager's own object and handed to it, and each track
            // name maps to one FMOD event path.
            music.AddComponent<MusicManager>().SetField("musicEmitter", music.AddComponent<StudioEventEmitter>())
                .SetField("tracks", new List<MusicManager.MusicTrack>
                {
                    new() { name = "harbour", eventReference = EventReference.Find("event:/Music/Harbour") },
                    new() { name = "shop", eventReference = EventReference.Find("event:/Music/Shop") },
                });
            Go("AnalyticsManager").AddComponent<AnalyticsManager>();
            // The telemetry listens to the same quest system the banner and planner use, through
            // the QuestStageUpdated event.
            Go("QuestProgressTelemetry").AddComponent<QuestProgressTelemetry>().SetField("questSystem", Assets.Quests)
                .SetField("questStageUpdatedGameEvent", Assets.Get<QuestSettingGameEvent>("QuestStageUpdated"));
            // Every virtual camera under the CutsceneManager object gets a transposer body; the
            // object must already exist, or Find returns null and this line throws.
            foreach (var cam in GameObject.Find("CutsceneManager").GetComponentsInChildren<CinemachineVirtualCamera>())
                cam.gameObject.AddComponent<CinemachineTransposer>();

            // The bars' image and canvas group are added while the object is hidden, and the
            // CutsceneUI later fades the bars through that group.
            var bars = hud.Find("CutsceneUI/CutsceneBars").gameObject;
            bars.AddComponent<Image>().sprite = Art("CutsceneBars");
            bars.SetActive(false);
            hud.Find("CutsceneUI").GetComponent<CutsceneUI>().SetField("canvasGroup", bars.AddComponent<CanvasGroup>());

            // The objective pop-ups fade on their own group, so that the tracked quest beside them stays shown
            var notes = hud.Find("QuestNotifications");
            // QuestName and Objective are moved under Popups before the group is added to Popups.
            // With worldPositionStays false they keep their local offsets, now measured from
            // Popups.
            var popups = notes.Find("Popups");
            notes.Find("QuestName").SetParent(popups, false);
            notes.Find("Objective").SetParent(popups, false);
            notes.GetComponent<QuestObjectiveNotificationUI>().SetField("canvasGroup", popups.gameObject.AddComponent<CanvasGroup>())
                .SetField("fmodEventER", EventReference.Find("event:/UI/Quest/Objective"));

            // The banner and trade deal come before the planner, but the planner only needs
            // QuestNotifications, which is already wired above.
            BuildQuestBanner(hud);
            BuildPlanner(hud);
            BuildTradeDeal(hud);
            // The guys box sits 400 units above the HUD's centre in local space. Its text,
            // animator and alert sound are set in one chain.
            var guys = UiImage("GuysBox", hud).gameObject;
            guys.transform.localPosition = new Vector3(0, 400, 0);
            guys.AddComponent<GuysBoxUI>().SetField("rectTransform", guys.GetComponent<RectTransform>())
                .SetField("textTMP", UiText("GuysText", guys.transform, "")).SetField("animator", guys.AddComponent<Animator>())
                .SetField("fmodAlertER", EventReference.Find("event:/UI/GuysAlert"));
        }

        /// <summary>Option buttons (navigated with the arrows or the d-pad, chosen with the pad's select), the cutscene's
        /// inner box, the continue arrow, the commands' sound emitter and the Confirm input. The UI's container is the
        /// object with the DialogueContainerUI, as the UI reads it.</summary>
        static void BuildDialogueParts(Transform dialogue)
        {
            // The container, not the dialogue root, becomes the UI's dialogueContainer, because
            // DialogueContainerUI lives on the container.
            var container = dialogue.Find("DialogueContainer");
            var box = container.Find("DialogueBox");
            var ui = dialogue.GetComponent<YarnToQuatabexDialogueUI>();
            ui.dialogueContainer = container.gameObject;
            // This emitter plays the text scroll, and a second emitter below is kept for the
            // commands, so the two sounds never share one emitter.
            ui.textScrollEventEmitter = dialogue.gameObject.AddComponent<StudioEventEmitter>();

            // Options is parented to the box, so the choices show and hide with the box.
            var options = Ui("Options", box);
            var buttons = new List<ClickButton>();
            // Three buttons are chained into a vertical list. At i=0 nothing links; at i=1
            // Option1's north is Option0 and Option0's south is Option1; at i=2 the same joins
            // Option1 and Option2. The top has no north and the bottom no south, so navigation
            // stops at the ends.
            for (int i = 0; i < 3; i++)
            {
                var button = UiClickButton($"Option{i}", options.transform, null);
                button.normalSprite = Art("Option");
                button.highlightedSprite = Art("OptionSelected");
                UiText("Text", button.transform, "");
                if (i > 0)
                {
                    button.north = buttons[i - 1];
                    buttons[i - 1].south = button;
                }
                buttons.Add(button);
            }
            ui.optionButtons = buttons;
            // Navigation starts on the first option; buttons always holds three entries here, so
            // index 0 exists.
            options.AddComponent<NavigationSpace>().firstElement = buttons[0];

            // The inner cutscene box is filled into DialogueContainerUI first and hidden
            // afterwards, so the UI holds references to it while it stays off until a cutscene
            // line needs it.
            var inner = Ui("CutsceneBox", container);
            container.GetComponent<DialogueContainerUI>().SetField("continueIndicator", UiImage("ContinueArrow", box).gameObject)
                .SetField("innerDialogueRoot", inner).SetField("innerSpeakerNameTmp", UiText("Speaker", inner.transform, ""))
                .SetField("innerLineTmp", UiText("Line", inner.transform, ""));
            inner.SetActive(false);

            // The command emitter is separate from the scroll emitter added above.
            var sounds = dialogue.gameObject.AddComponent<StudioEventEmitter>();
            dialogue.GetComponent<QuatabexToYarnSpinnerCustomCommands>().SetField("fmodEmitter", sounds);
            // DialogueInput gets the same UI whose MarkLineComplete its Confirm handler calls.
            dialogue.gameObject.AddComponent<DialogueInput>().SetField("dialogueUI", ui);
        }

        /// <summary>The banner that drops in when a quest starts, completes or fails.</summary>
        static void BuildQuestBanner(Transform hud)
        {
            // One canvas group, two texts and three localized strings and sounds serve the
            // started, completed and failed banner. The banner reacts to the quest system through
            // QuestStatusUpdated.
            var banner = Ui("QuestBanner", hud);
            banner.AddComponent<QuestStatusUI>().SetField("canvasGroup", banner.AddComponent<CanvasGroup>())
                .SetField("questUnlockedTMP", UiText("Status", banner.transform, "")).SetField("questTitleTMP", UiText("Title", banner.transform, ""))
                .SetField("rectTransform", banner.GetComponent<RectTransform>())
                .SetField("questUnlockedRef", new LocalizedString("Quests", "QuestStarted"))
                .SetField("questCompletedRef", new LocalizedString("Quests", "QuestCompleted"))
                .SetField("questFailedRef", new LocalizedString("Quests", "QuestFailed"))
                .SetField("questStartedFmodER", EventReference.Find("event:/UI/Quest/Started"))
                .SetField("questCompletedFmodER", EventReference.Find("event:/UI/Quest/Completed"))
                .SetField("questFailedFmodER", EventReference.Find("event:/UI/Quest/Failed"))
                .SetField("questSystem", Assets.Quests).SetField("questStatusUpdatedGameEvent", Assets.Get<QuestSettingGameEvent>("QuestStatusUpdated"));
        }

        /// <summary>The trade deal screen a vendor shows in dialogue (Escape closes it).</summary>
        static void BuildTradeDeal(Transform hud)
        {
            // Every text of the trade deal is parented to the panel, so hiding the panel hides
            // them all.
            var trade = Ui("TradeDeal", hud);
            var panel = UiImage("TradeDealPanel", trade.transform, "Panel").transform;
            trade.AddComponent<TradeDealUI>().SetField("panel", panel.gameObject).SetField("vendorNameTMP", UiText("Vendor", panel, ""))
                .SetField("levelTMP", UiText("Level", panel, "")).SetField("perksTMP", UiText("Perks", panel, ""))
                .SetField("upgradeCostTMP", UiText("UpgradeCost", panel, ""));
        }

        /// <summary>The planner's quest log (in the PDA's planner tab): the quest list, the selected quest's
        /// log entry, stage and objectives, and the explainer shown while the tutorial quest is young.</summary>
        static void BuildPlanner(Transform hud)
        {
            // The log is the existing QuestUI object, which is filled here and then moved into the
            // PDA.
            var log = hud.Find("QuestUI").gameObject;
            // Panel creates a child of the log and returns its transform, the form most QuestUI
            // fields take.
            Transform Panel(string name) => Ui(name, log.transform).transform;
            var objectives = Panel("ObjectivesLayout");
            // The explainer starts hidden, and its single step is a text object.
            var explainer = Ui("Explainer", log.transform);
            explainer.SetActive(false);
            var scroll = Panel("LogScroll").gameObject;
            var scrollRect = scroll.AddComponent<ScrollRect>();
            // The scroll rect's content is a fresh child, so quest text scrolls inside LogScroll.
            scrollRect.content = (RectTransform)Ui("Content", scroll.transform).transform;
            // The stage setter is bound to the tutorial quest's id and stage 30, and QuestUI
            // receives it below as questStageSetter.
            var stageSetter = log.AddComponent<QuestStageSetter>().SetField("questSystem", Assets.Quests).SetField("questId", "M1_MQTutorial1").SetField("stage", 30);
            log.AddComponent<AutoCanvasRebuilder>();
            // The notification UI reached here is the one wired in BuildStory, so BuildStory must
            // run first.
            log.GetComponent<QuestUI>().SetField("questPanel", log.GetComponent<RectTransform>())
                .SetField("mainQuestListPanel", Panel("MainQuests")).SetField("sideQuestListPanel", Panel("SideQuests"))
                .SetField("completedQuestsListPanel", Panel("CompletedQuests"))
                .SetField("questNameTmp", UiText("QuestName", log.transform, "")).SetField("questLogTmp", UiText("QuestLog", log.transform, ""))
                .SetField("questStageTmp", UiText("QuestStage", log.transform, "")).SetField("questObjectivesSubPanel", Ui("Objectives", objectives).transform)
                .SetField("objectivesLayoutPanel", objectives).SetField("objectivesBottomContentPanel", Panel("ObjectivesBottom"))
                .SetField("objectivesQuestStagePanel", Panel("ObjectivesStage")).SetField("objectivesDivider", Panel("ObjectivesDivider"))
                .SetField("uiExplainer", explainer.AddComponent<UIExplainer>().SetField("steps", new List<GameObject> { UiText("ExplainerStep", explainer.transform, "Your errands are listed here.").gameObject }))
                .SetField("scrollingElement", scroll.AddComponent<ScrollingElement>().SetField("scrollRect", scrollRect))
                .SetField("questStageSetter", stageSetter)
                .SetField("questsListEntryPrefab", EngineLoop.Asset(QuestEntryPrefab)).SetField("objectiveEntryPrefab", EngineLoop.Asset(ObjectiveEntryPrefab))
                .SetField("questSystem", Assets.Quests).SetField("persistenceSystem", Assets.Persistence)
                .SetField("questObjectiveNotificationUI", hud.Find("QuestNotifications").GetComponent<QuestObjectiveNotificationUI>());
            // The log is moved under the planner tab with its local layout kept, and only then
            // activated.
            log.transform.SetParent(hud.Find("PDA/Pages/PlannerTab"), false);
            log.SetActive(true);
        }

        /// <summary>
        /// Builds one quest list entry. The button is stored in QuestListEntryUI before
        /// QuestEntryClick is added; the entry is active, so QuestEntryClick's Awake runs on
        /// AddComponent and reads that button at once.
        /// </summary>
        static GameObject QuestEntryPrefab()
        {
            var entry = new GameObject("QuestEntry", typeof(RectTransform));
            var button = UiClickButton("EntryButton", entry.transform, null);
            button.normalSprite = Art("Button");
            button.highlightedSprite = Art("ButtonSelected");
            var tracked = Ui("TrackedFrame", entry.transform);
            var badge = UiImage("Tracked", tracked.transform);
            // The tracked badge starts hidden, and QuestListEntryUI gets its rect as the tracked
            // indicator.
            badge.gameObject.SetActive(false);
            entry.AddComponent<QuestListEntryUI>().SetField("descriptionTmp", UiText("Name", entry.transform, ""))
                .SetField("newIndicator", UiImage("New", entry.transform).rectTransform)
                .SetField("trackedIndicator", badge.rectTransform)
                .SetField("questSystem", Assets.Quests).button = button;
            entry.AddComponent<QuestEntryClick>();
            return entry;
        }

        /// <summary>
        /// One objective line: a fixed dash and an empty description that the QuestUI fills.
        /// </summary>
        static GameObject ObjectiveEntryPrefab()
        {
            var entry = new GameObject("ObjectiveEntry", typeof(RectTransform));
            entry.AddComponent<QuestObjectiveEntryUI>().SetField("dashTmp", UiText("Dash", entry.transform, "-"))
                .SetField("descriptionTmp", UiText("Description", entry.transform, ""));
            return entry;
        }

        /// <summary>The harbour's story: the fisherman, the new game's intro (once a save) with its bus, the arrival and
        /// pier cutscenes, the cannery pipes, the walking, sprint and interact tutorials, and the Sunday market stall.</summary>
        static void BuildOutsideShopStory()
        {
            // The fisherman stands at (3, 0); both cutscenes and the interact tutorial use him.
            var fisher = BuildFisher(3, 0);
            // Arrival is hidden while its Cutscene is added and filled, then shown, so the
            // cutscene wakes with its NPC and camera points already set. The views sit at (5, -4)
            // and (0, 3).
            var arrival = Go("Arrival");
            arrival.SetActive(false);
            arrival.AddComponent<Cutscene>().SetField("npcList", new List<NPC> { fisher })
                .SetField("cameraPoints", new List<Transform> { Go("PierView", arrival.transform, 5, -4).transform, Go("ShopView", arrival.transform, 0, 3).transform });
            arrival.SetActive(true);
            // The pier cutscene follows the same hide, fill and show order, with its views at (6,
            // -4) and (9, -5).
            var pier = Go("Pier");
            pier.SetActive(false);
            pier.AddComponent<Cutscene>().SetField("npcList", new List<NPC> { fisher })
                .SetField("cameraPoints", new List<Transform> { Go("PierEndView", pier.transform, 6, -4).transform, Go("RocksView", pier.transform, 9, -5).transform });
            pier.SetActive(true);

            // The bus belongs to the intro: a later load of the harbour has none
            var intro = Go("Intro");
            // Intro stays hidden, so IntroGate's OnEnable does not run at build time. The
            // TutorialTrigger below shows it, and only then does intro mode start.
            intro.SetActive(false);
            var bus = SpriteObject("Bus", intro.transform, -6, -3);
            // One IntroEnded event is shared: the bus dropoff gets it here, and IntroGate listens
            // to it to destroy the ride.
            var introEnded = Assets.Get<GameEvent>("IntroEnded");
            Go("IntroBus", intro.transform).AddComponent<BusIntroDropoff>().SetField("bus", bus.transform)
                .SetField("driveOffTarget", Go("BusStopExit", intro.transform, -30, -3).transform).SetField("introEndedEvent", introEnded);
            var introDialogue = Go("IntroDialogue", intro.transform);
            // The dialogue trigger opens on enable, so it stays hidden until IntroGate shows it.
            introDialogue.SetActive(false);
            // The bus ride's scenery, seen from the bus until it stops: the intro's dialogue switches it
            var ride = Go("BusRide", intro.transform, -6, -1);
            // The ride is hidden until IntroGate shows it. Its terminal scenery is kept apart
            // because IntroGate drops the scroller once the terminal is active in the hierarchy.
            ride.SetActive(false);
            var rideTerminal = SpriteObject("RideTerminal", ride.transform).gameObject;
            ride.AddComponent<BackgroundScroller>().SetField("regularScenery", SpriteObject("RideCoast", ride.transform).gameObject)
                .SetField("transitionScenery", SpriteObject("RideCliffs", ride.transform).gameObject).SetField("terminalScenery", rideTerminal);
            introDialogue.AddComponent<DialogueTrigger>().SetField("openOnEnable", true).SetField("program", Assets.Intro)
                .SetField("npcName", "Player").SetField("dialogueType", DialogueType.NotBlocking);
            intro.AddComponent<IntroGate>().SetField("introDialogue", introDialogue).SetField("busRide", ride)
                .SetField("rideTerminal", rideTerminal).SetField("introEnded", introEnded);
            Go("IntroTrigger").AddComponent<TutorialTrigger>().SetField("firstTutorialPanel", intro);

            var pipes = Go("CanneryPipes", null, 6, -3);
            // The outlet's animator starts disabled.
            var outlet = SpriteObject("CanneryOutlet", pipes.transform).gameObject.AddComponent<Animator>();
            outlet.enabled = false;
            // Each particle object is a disabled sprite with a particle system that does not play
            // on awake. ParticleView then shows the sprite only while the system plays.
            ParticleSystem Particles(string name, float x)
            {
                var view = SpriteObject(name, pipes.transform, x, 0);
                view.enabled = false;
                var ps = view.gameObject.AddComponent<ParticleSystem>();
                ps.playOnAwake = false;
                view.gameObject.AddComponent<ParticleView>().SetField("particles", ps).SetField("view", view);
                return ps;
            }
            // The gush sits at x=0 under the pipes and the two bubble sources at x=1 and x=2.
            pipes.AddComponent<PipeSequence>().SetField("outletAnimator", outlet).SetField("fromTube", Particles("Gush", 0))
                .SetField("bubbles", new List<ParticleSystem> { Particles("Bubbles1", 1), Particles("Bubbles2", 2) });

            // The stall starts hidden. The DayOfWeekTrigger's two events show it on Sunday and
            // hide it on any other day.
            var stall = SpriteObject("MarketStall", null, -5, 0).gameObject;
            stall.SetActive(false);
            var market = Go("MarketDay").AddComponent<DayOfWeekTrigger>().SetField("validDays", new List<System.DayOfWeek> { System.DayOfWeek.Sunday });
            ((UnityEvent)market.GetField("onValidDay")).AddListener(() => stall.SetActive(true));
            ((UnityEvent)market.GetField("onInvalidDay")).AddListener(() => stall.SetActive(false));

            // BuildTutorials returns the walking tutorial so the end zone can be bound to it.
            var walking = BuildTutorials(fisher.transform);
            var walkingEnd = Go("WalkingEnd", null, -3, 0);
            // A trigger 1 wide and 3 tall at x=-3 ends the walking tutorial when the player enters
            // it.
            var zone = walkingEnd.AddComponent<BoxCollider2D>();
            zone.isTrigger = true;
            zone.size = new Vector2(1, 3);
            walkingEnd.AddComponent<TutorialEndTrigger>().SetField("tutorial", walking);
        }

        /// <summary>The fisherman by the pier: talked to with Interact, a speaker of the scripts, with an inventory, a
        /// shopping list, an emote, a path for cutscenes and his dialogue choice kept in the save.</summary>
        static NPC BuildFisher(float x, float y)
        {
            // SpeakingNpc places the fisherman at the given point, and the rest of his components
            // go on its object.
            var npc = SpeakingNpc("Fisher", Assets.Fisher, x, y);
            var root = npc.gameObject;
            var emote = SpriteObject("Emote", root.transform, 0, 1.2f).gameObject;
            emote.SetActive(false);
            // The emote is a hidden sprite 1.2 units above him, driven by its own animator.
            npc.SetField("emote", new NPCEmote().SetField("emoteRoot", emote).SetField("animator", emote.AddComponent<Animator>()));
            // An Increment entry under FisherFavours is added to the NPC's blackboard behaviours.
            npc.dialogueBlackboardBehaviours.entries.Add(new DialogueBlackboardBehaviours.Entry
            {
                key = "FisherFavours", operation = DialogueBlackboardBehaviours.Operation.Increment,
            });
            root.AddComponent<BinderBlackboard>();
            root.AddComponent<InventoryHolder>().SetField("inventorySize", 4);
            root.AddComponent<Customer>();
            // The GUID is a fixed string, so the fisherman's identity is the same on every build.
            root.AddComponent<GuidComponent>().SetField("serializedGuid", "5f1c0d2e-7a43-4b8e-9c61-2d3e4f5a6b7c");
            root.AddComponent<NPCPersistentObject>().SetField("persistentObjectsInSceneCollection", Assets.PersistentObjects)
                .SetField("currentLevelNameVar", Assets.CurrentLevelName);
            root.AddComponent<NPCDialogue>().SetField("dialogueSettings", Assets.FisherDialogue).SetField("npc", npc);
            root.AddComponent<NPCInteraction>().SetField("interactionText", new LocalizedString("Quests", "Talk"));
            // Each cutscene path is given to the AIPath, which takes its route from the Seeker.
            var path = root.AddComponent<AIPath>();
            path.canMove = true;
            root.AddComponent<Seeker>();
            // With (3, 0), ToPier leads to (6, -3) and Back returns to (3, 0), his starting spot.
            root.AddComponent<NPCWorldMover>().SetField("aiPath", path).SetField("npc", npc).SetField("paths", new List<NPCWorldMover.NamedPath>
            {
                new() { name = "ToPier", waypoints = new List<Transform> { Go("PierEnd", null, x + 3, y - 3).transform } },
                new() { name = "Back", waypoints = new List<Transform> { Go("FisherSpot", null, x, y).transform } },
            });
            // The fisherman is activated last, once every component on him is filled.
            root.SetActive(true);
            return npc;
        }

        /// <summary>The walking keys over the player's start (walking west past the signpost ends it too), the sprint key,
        /// and the interact key over the fisherman.</summary>
        static WalkingTutorial BuildTutorials(Transform fisher)
        {
            // The walking keys sit 1.5 above the start. W is at (0, 0.5), A at (-0.5, 0), S at (0,
            // 0) and D at (0.5, 0), forming a cross under Keys.
            var walking = Go("WalkingTutorial", null, 0, 1.5f);
            var pc = Go("Keys", walking.transform);
            // The gamepad stick starts hidden, and the tutorial gets both the keyboard group and
            // the stick to choose between.
            var pad = SpriteObject("LeftStick", walking.transform).gameObject;
            pad.SetActive(false);
            // This actions instance supplies the sprint action and the keyboard interact action.
            var actions = new PlayerInputActions();
            var walkingTutorial = walking.AddComponent<WalkingTutorial>().SetField("stringId", "walking")
                .SetField("upKey", Key("KeyW", pc.transform, 0, 0.5f)).SetField("leftKey", Key("KeyA", pc.transform, -0.5f, 0))
                .SetField("downKey", Key("KeyS", pc.transform, 0, 0)).SetField("rightKey", Key("KeyD", pc.transform, 0.5f, 0))
                .SetField("PCGO", pc).SetField("GamepadGO", pad).SetField("moveDuration", 0.6f)
                .SetField("popUpSound", EventReference.Find("event:/UI/Tutorial/PopUp"))
                .SetField("allCompletedSound", EventReference.Find("event:/UI/Tutorial/Completed"));

            var sprint = Go("SprintTutorial", null, 0, 2);
            var sprintPad = SpriteObject("LeftTrigger", sprint.transform).gameObject;
            sprintPad.SetActive(false);
            // The Key call inside the PCKey argument runs before the Find in the next argument,
            // because C# evaluates left to right, so KeyShift already exists when Find looks for
            // it.
            sprint.AddComponent<SingleKeyPressTutorial>().SetField("stringId", "sprint")
                .SetField("PCKey", Key("KeyShift", sprint.transform, 0, 0)).SetField("PCGO", sprint.transform.Find("KeyShift").gameObject)
                .SetField("GamepadGO", sprintPad).SetField("inputAction", InputActionReference.Create(actions.Player.Sprint))
                .SetField("moveDuration", 0.6f).SetField("popUpSound", EventReference.Find("event:/UI/Tutorial/PopUp"))
                .SetField("allCompletedSound", EventReference.Find("event:/UI/Tutorial/Completed"));

            // The interact keys float 1.5 above the fisherman and move with him, because they are
            // his children.
            var interact = Go("InteractTutorial", fisher, 0, 1.5f);
            interact.AddComponent<SingleKeyTutorial>().SetField("stringId", "interact")
                .SetField("key", Key("KeyE", interact.transform, 0, 0, actions.Player.Interact))
                .SetField("gamepadKey", Key("ButtonSouth", interact.transform, 0, 0, new PlayerInputActions().Player.Interact))
                .SetField("gamepadChangedEvent", Assets.Get<GamepadGameEvent>("GamepadChanged"));
            return walkingTutorial;
        }

        /// <summary>A key of a tutorial, hidden until its tutorial shows it.</summary>
        static TutorialKey Key(string name, Transform parent, float x, float y, InputAction action = null)
        {
            // The key's sprite starts disabled, so it stays unseen until its tutorial enables it.
            var sprite = SpriteObject(name, parent, x, y);
            sprite.enabled = false;
            var key = sprite.gameObject.AddComponent<TutorialKey>()
                .SetField("pressTime", 0.1f).SetField("scaleAmount", 0.2f).SetField("pressedColor", new Color(0.6f, 0.6f, 0.6f, 1f))
                .SetField("completedSound", EventReference.Find("event:/UI/Tutorial/KeyPressed"));
            // Without an action the key's keyReference is left unset; only the interact keys pass
            // one here.
            if (action != null) key.keyReference = InputActionReference.Create(action);
            return key;
        }

        /// <summary>The camper's story: the sleeping tutorial (a key and a highlight over the bed) and the camper's
        /// script, which runs each time the camper loads and each morning the player wakes up in it.</summary>
        static void BuildCamperStory(Transform bed)
        {
            // The highlight is a hidden sprite on the bed. The sleeping tutorial gets it along
            // with a key one unit above the bed.
            var highlight = SpriteObject("BedHighlight", bed);
            highlight.gameObject.SetActive(false);
            Go("SleepingTutorial").AddComponent<SleepingTutorial>().SetField("stringId", "sleeping")
                .SetField("key", Key("BedKey", bed, 0, 1)).SetField("highlight", highlight.gameObject);
            // The dialogue opens on enable, so WakeUpDialogue re-runs its script each morning by
            // showing the object again.
            var dialogue = Go("CamperDialogue");
            dialogue.AddComponent<DialogueTrigger>().SetField("openOnEnable", true).SetField("program", Assets.Camper)
                .SetField("npcName", "Player").SetField("dialogueType", DialogueType.NotBlocking);
            Go("CamperMorning").AddComponent<WakeUpDialogue>().SetField("sleepEnded", Assets.Get<GameEvent>("SleepEnded"))
                .SetField("dialogueTrigger", dialogue);
        }
    }
}
