/*
 * Plays the story layer from a new game in the harbour: Yarn dialogue, cutscenes, tutorials,
 * quests, the HUD that follows them and the shop's first-delivery tutorial. StoryTest's
 * constructor forgets cached singleton assets, boots and starts a new game, so each derived test
 * begins with the intro running. A test then either plays the intro with PlayIntro or cuts it
 * short with SkipIntro. Run wraps ad hoc lines in a Start node and feeds them to the game's own
 * DialogueRunner. Shipped takes command lines straight from the game's .yarn scripts, so the real
 * commands are exercised. Save tests write JSON, reset the engine loop, boot again and press
 * Continue.
 */
using System.Linq;
using System.Reflection;
using Cinemachine;
using Quatabex.Core;
using Quatabex.Start;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.Events;
using Xunit;
using Yarn.Unity;

namespace Quatabex.Tests
{
    /// <summary>A new game in the harbour, its intro running; helpers to play the story as a player.</summary>
    public abstract class StoryTest : EngineTest
    {
        protected const string Harbour = Scenes.OutsideShop;

        /// <summary>
        /// StartNewGame needs the booted game, so it comes last, and test bodies therefore begin
        /// with the intro running.
        /// </summary>
        protected StoryTest()
        {
            // The databases are loaded once per run and cached: this test's boot registers new ones
            ForgetSingletonAssets();
            BootStart();
            StartNewGame();
        }

        /// <summary>
        /// Each property looks its object up again on every access, so they stay usable after a
        /// reload.
        /// </summary>
        protected static NPC Fisher => NPC.GetNPCByName(Assets.FisherName);
        protected static DialogueRunner Runner => Object.FindObjectOfType<DialogueRunner>();
        protected static CutsceneManager Cutscenes => SingletonFindableMonobehavior<CutsceneManager>.Instance;
        protected static TutorialManager Tutorials => SingletonFindableMonobehavior<TutorialManager>.Instance;
        protected static QuestSystem Quests => Assets.Quests;
        /// <summary>
        /// The yarn program name of the fisher's selected option, or null when none is selected.
        /// </summary>
        protected static string Selected => Fisher.GetComponent<NPCDialogue>().DialogueOptionSelector.SelectedOption?.yarnProgram.name;

        /// <summary>The intro as a player plays it: its lines go by, Enter takes each belonging.</summary>
        protected string PlayIntro() => RunScript("wait 10", "screen", "tap <Keyboard>/enter", "wait 1", "tap <Keyboard>/enter", "wait 6", "screen");

        /// <summary>Leaves the harbour for the camper and comes back.</summary>
        protected void Revisit()
        {
            // A second entry shows what the harbour keeps or drops between visits, such as the
            // intro's objects or the fisher's options.
            EnterLevel(Scenes.PlayerCamper + "@Bed");
            EnterLevel(Harbour + "@ShopDoor");
        }

        protected static void SkipIntro()
        {
            // Stops the running dialogue, here the intro, then lets 0.5 s of game time pass before
            // the test acts.
            DialogueUtils.StopDialogue();
            EngineLoop.Run(0.5f);
        }

        /// <summary>Walks up to the fisherman with the stick and presses Interact.</summary>
        protected string Talk()
        {
            // Places the player at (1.5, 0), then a short push of the stick right and South
            // interact with the fisher through the pad.
            PlayerController.Instance.transform.position = new Vector3(1.5f, 0, 0);
            return RunScript("press <Gamepad>/leftStick/right", "wait 0.1", "release <Gamepad>/leftStick/right", "wait 0.3", "tap <Gamepad>/buttonSouth", "wait 0.3");
        }

        /// <summary>Runs .yarn lines (a Start node) through the game's dialogue runner.</summary>
        protected static void Run(params string[] lines)
        {
            // The lines are wrapped in Yarn's node syntax (a title header, --- to open the body,
            // === to close it) under the program name "Commands" and started at Start.
            Runner.Add(YarnProgram.FromText("Commands", "title: Start\n---\n" + string.Join("\n", lines) + "\n===\n"));
            Runner.StartDialogue("Start");
            EngineLoop.Frame();
            // A script that has finished after one frame, as the command-only ones here do, is
            // cleared so the next Run can add its own Start node. A script still showing a line
            // stays loaded.
            if (!Runner.IsDialogueRunning) Runner.Clear();
        }

        /// <summary>
        /// Unknown or unset names come back with type Null.
        /// </summary>
        protected static Yarn.Value Var(string name) => Runner.variableStorage.GetValue(name);

        /// <summary>The first line of a shipped .yarn script that begins as given, for each beginning.</summary>
        protected static string[] Shipped(string script, params string[] beginnings)
        {
            // Trim also drops any '\r', so matching works whatever the script's line endings.
            var lines = Assets.Yarn(script).source.Split('\n').Select(l => l.Trim()).ToList();
            // First matches by prefix only and throws when no line begins with the text, so a
            // renamed command fails the test loudly.
            return beginnings.Select(b => lines.First(l => l.StartsWith(b))).ToArray();
        }
    }

    public class DialogueTests : StoryTest
    {
        [Fact]
        public void NewGame_PlaysTheIntroOnce_ItGivesTheWalletAndPlannerAndStartsTheQuest()
        {
            // PlayIntro's two dumps are joined, so the asserts find the fisher speaking, the
            // wallet unlock and the ride terminal anywhere in the intro.
            var shown = PlayIntro();
            Assert.Contains("HUD/Dialogue/DialogueContainer/DialogueBox/Speaker: text \"Fisher\"", shown);
            Assert.Contains("HUD/BelongingUnlock/BelongingPanel/Name: text \"Wallet\"", shown);
            Assert.Contains("Intro/BusRide/RideTerminal: sprite RideTerminal", shown);
            Assert.True(Assets.Get<BoolVariable>("HasWallet").Value);
            Assert.True(Assets.Get<BoolVariable>("HasPDA").Value);
            Assert.Equal(QuestStatus.InProgress, Quests.GetQuestStatus(Assets.CanneryQuest));
            // After the intro there is no dialogue, the cutscene manager's intro flag is off and
            // the bus ride object is gone.
            Assert.False(DialogueUtils.IsDialogueRunning());
            Assert.False(Cutscenes.intro);
            Assert.Null(GameObject.Find("BusRide"));

            // On a second visit neither the intro dialogue nor the bus comes back, so the intro
            // plays once.
            Revisit();
            Assert.Null(GameObject.Find("IntroDialogue"));
            Assert.Null(GameObject.Find("Bus"));
        }

        [Fact]
        public void TalkingToTheFisher_RunsHisErrandThenHisMenu()
        {
            PlayIntro();
            // Talk and 2 s show the errand's first line while the fisher holds the player still
            // with input paused.
            var shown = Talk() + RunScript("wait 2", "screen");
            Assert.Contains("HUD/Dialogue/DialogueContainer/DialogueBox/Line: text \"The old cannery pipes are stuck again.\"", shown);
            Assert.True(Fisher.InDialogue);
            Assert.False(PlayerController.Instance.canMove);
            Assert.Equal(GameState.PlayerInputPaused, GameStateManager.GameState);

            // After 10 s, dpad down and South pick the second option, which completes the cannery
            // quest and sets $PipesOpened.
            shown = RunScript("wait 10", "tap <Gamepad>/dpad/down", "tap <Gamepad>/buttonSouth", "wait 11", "screen");
            Assert.Equal(QuestStatus.Completed, Quests.GetQuestStatus(Assets.CanneryQuest));
            Assert.True(Var("$PipesOpened").AsBool);
            Assert.Contains("Options/Option2/Text: text \"Goodbye.\"", shown);
            // Three steps down and South pick an option that ends in the camper, with movement
            // given back.
            RunScript("tap <Gamepad>/dpad/down", "tap <Gamepad>/dpad/down", "tap <Gamepad>/dpad/down", "tap <Gamepad>/buttonSouth", "wait 6");
            Assert.Equal(Scenes.PlayerCamper, SingletonFindableMonobehavior<LevelManager>.Instance.CurrentLevelName);
            Assert.True(PlayerController.Instance.canMove);
        }

        [Fact]
        public void DialogueBox_TypesTheLineAndTheChosenOptionBecomesThePlayersLine()
        {
            PlayIntro();
            Talk();
            var line = GameObject.Find("HUD/Dialogue/DialogueContainer/DialogueBox/Line").GetComponent<TMPro.TMP_Text>();
            // Just after Talk the line is still being typed, 1 to 20 characters long, and 1.5 s
            // later it is whole.
            Assert.InRange(line.text.Length, 1, 20);
            RunScript("wait 1.5");
            Assert.Equal("The old cannery pipes are stuck again.", line.text);
            // The keyboard's arrows move through the options too: two downs mark Option1.
            // Confirming shows the choice with "Player" as speaker before the fisher's reply.
            var shown = RunScript("wait 10", "tap <Keyboard>/downArrow", "tap <Keyboard>/downArrow", "screen", "tap <Gamepad>/buttonSouth", "wait 0.3", "screen");
            Assert.Contains("Options/Option1: image OptionSelected", shown);
            Assert.Contains("DialogueBox/Speaker: text \"Player\"", shown);
            RunScript("wait 3");
            Assert.Equal("Suit yourself. The fish can wait, I suppose.", line.text);
            // That choice leaves the cannery quest's objective 1 in progress.
            Assert.Equal(ObjectiveStatus.InProgress, Quests.GetObjectiveStatus(Quests.TrackedQuests.First(q => q.id == Assets.CanneryQuest), 1));
        }

        [Fact]
        public void SystemLines_WaitForConfirm_AndConfirmFinishesTheTyping()
        {
            SkipIntro();
            var program = YarnProgram.FromText("Sign", "title: Start\n---\nPlayer: A very long sign full of small print about the harbour rules.\nPlayer: Done.\n===\n");
            // A System dialogue started through DialogueUtils rather than Run, with two Player
            // lines.
            DialogueUtils.StartDialogue(program, "Start", Fisher, DialogueType.System);
            var line = GameObject.Find("HUD/Dialogue/DialogueContainer/DialogueBox/Line").GetComponent<TMPro.TMP_Text>();
            // Space 0.2 s in finishes the typing at once. The line then waits, unchanged after 5
            // s, until the next space shows "Done.".
            RunScript("wait 0.2", "tap <Keyboard>/space");
            Assert.EndsWith("harbour rules.", line.text);
            RunScript("wait 5");
            Assert.EndsWith("harbour rules.", line.text);
            RunScript("tap <Keyboard>/space", "wait 0.5");
            Assert.Equal("Done.", line.text);

            string command = null;
            ((YarnToQuatabexDialogueUI)Runner.dialogueUI).onCommand.AddListener(text => command = text);
            RunScript("wait 5");
            // onCommand receives a command's text without its << >> and with its quotes kept.
            Run("<<wave \"to the gulls\">>");
            Assert.Equal("wave \"to the gulls\"", command);

            // A line with no speaker is shown whole
            DialogueUtils.StartDialogue(YarnProgram.FromText("Gulls", "title: Start\n---\nThe gulls cry.\n===\n"), "Start", Fisher, DialogueType.System);
            RunScript("wait 1");
            Assert.Equal("The gulls cry.", line.text);
        }

        /// <summary>
        /// Selected starts on the cannery errand. Starting it switches the fisher to small talk,
        /// which stays after the dialogue is stopped.
        /// </summary>
        [Fact]
        public void FisherOptions_AfterHisStoryOnlySmallTalkUntilTheNextDay()
        {
            SkipIntro();
            var dialogue = Fisher.GetComponent<NPCDialogue>();
            Assert.Equal("FisherCannery", Selected);
            Assert.True(dialogue.TryStartSelectedDialogueOption());
            DialogueUtils.StopDialogue();
            Assert.Equal("FisherSmallTalk", Selected);
            RunScript("wait 0.2");
            Assert.True(DialogueUtils.IsDialogueRunning());
            DialogueUtils.StopDialogue();

            // A same-day revisit keeps the small talk, and the next day brings the errand back.
            Revisit();
            Assert.Equal("FisherSmallTalk", Selected);
            Clock.dayCount++;
            Revisit();
            Assert.Equal("FisherCannery", Selected);

            // Setting $PipesOpened from Yarn switches the option back to small talk within 0.2 s.
            Run("<<set $PipesOpened to true>>");
            RunScript("wait 0.2");
            Assert.Equal("FisherSmallTalk", Selected);
        }

        [Fact]
        public void VariableStorage_ScopesAndSaveRoundTrip()
        {
            SkipIntro();
            // $Global.Count and the bare $Count are one variable: 2 plus 1 reads 3 here and again
            // after the reload.
            Run("<<set $Name to \"Ada\">>", "<<set $Global.Count to 2>>", "<<set $Count += 1>>", "<<set $Flag to true>>",
                "<<set $Player.Steps to 5>>", "<<set $Fisher.Mood to \"calm\">>");
            Assert.Equal(3f, Var("$Count").AsNumber);
            // Prefixes naming the player or the fisher are accepted. An unknown prefix such as
            // $Nobody reads Null and logs an invalid path.
            Assert.Equal(5f, Var("$Player.Steps").AsNumber);
            Assert.Equal("calm", Var("$Fisher.Mood").AsString);
            Assert.Equal(Yarn.Value.Type.Null, Var("$Unset").type);
            Assert.Equal(Yarn.Value.Type.Null, Var("$Nobody.Mood").type);
            Assert.Contains("Invalid variable path: $Nobody.Mood", Output.ToString());
            Assert.Equal(0, Assets.Persistence.SaveJsonData().Result);

            // Reset, boot and Continue bring back the saved variables, and no dialogue is left
            // running.
            EngineLoop.Reset();
            BootStart();
            RunScript("wait 0.5", "tap <Keyboard>/space", "click ContinueButton", "wait 2");
            Assert.Equal("Ada", Var("$Name").AsString);
            Assert.Equal(3f, Var("$Global.Count").AsNumber);
            Assert.True(Var("$Flag").AsBool);
            Assert.False(DialogueUtils.IsDialogueRunning());
        }

        [Fact]
        public void Cutscene_FramesTheFisherAndEndsWithTheDialogue()
        {
            // Without skipping, 6 s into the intro a cutscene plays with the wide camera on, the
            // normal one off and the target on the fisher.
            RunScript("wait 6");
            Assert.True(Cutscenes.CutsceneIsPlaying());
            Assert.True(Cutscenes.wideCam.enabled && !Cutscenes.normalCam.enabled);
            // The positions are compared as Vector2, so their z values don't matter.
            Assert.Equal((Vector2)Fisher.transform.position, (Vector2)Cutscenes.targetObj.position);
            Assert.Contains("HUD/CutsceneUI/CutsceneBars: image CutsceneBars", RunScript("screen"));

            // Skipping the intro also ends the cutscene, disables the wide camera and removes the
            // bars.
            SkipIntro();
            Assert.False(Cutscenes.CutsceneIsPlaying());
            Assert.False(Cutscenes.wideCam.enabled);
            Assert.DoesNotContain("CutsceneBars", RunScript("screen"));
        }

        [Fact]
        public void CutsceneRegistry_FindsNamesInAnyCaseAndTellsOfUnknownOnes()
        {
            SkipIntro();
            // Names match in any case, and an unknown name only logs.
            Cutscenes.StartCutscene("ARRIVAL");
            Assert.True(Cutscenes.CutsceneIsPlaying());
            Cutscenes.StartCutscene("Departure");
            Assert.Contains("Invalid cutscene name: Departure", Output.ToString());
            // Here input stays blocked while a blocking marker, B, is not among those reached.
            Cutscenes.markersBlocking = "AB";
            Cutscenes.markersReached = "A";
            Assert.True(Cutscenes.InputBlockedByMarker());
            Cutscenes.markersReached += "B";
            Assert.False(Cutscenes.InputBlockedByMarker());
        }

        [Fact]
        public void CanneryPipes_OpenTheOutletThenTheGushThenTheBubbles()
        {
            SkipIntro();
            // The first shipped cannery_open_pipes line starts the outlet in its Entry state. The
            // gush appears by 1.1 s and the bubbles a second later.
            Run(Shipped("FisherCannery", "<<cannery_open_pipes"));
            var outlet = GameObject.Find("CanneryPipes/CanneryOutlet").GetComponent<Animator>();
            Assert.True(outlet.enabled && outlet.GetCurrentAnimatorStateInfo(0).IsName("Entry"));
            Assert.DoesNotContain("CanneryPipes/Gush", RunScript("screen"));
            Assert.Contains("CanneryPipes/Gush: sprite Gush", RunScript("wait 1.1", "screen"));
            var shown = RunScript("wait 1", "screen");
            Assert.Contains("CanneryPipes/Bubbles2: sprite Bubbles2", shown);
        }
    }

    public class TutorialTests : StoryTest
    {
        [Fact]
        public void WalkingTutorial_ShowsItsKeysAndEndsWhenAllFourArePressed()
        {
            PlayIntro();
            // Names are looked up in any case ("walking", "WALKING"), and the listener counts
            // completion events.
            var walking = Tutorials.GetTutorial("Walking");
            int completed = 0;
            ((UnityEvent)walking.GetField("tutorialCompleted")).AddListener(() => completed++);
            Assert.True(Tutorials.IsTutorialActive("walking"));
            Assert.Contains("WalkingTutorial/Keys/KeyW: sprite KeyW", RunScript("screen"));
            // W, A and S leave the tutorial open. D, the fourth key, completes it exactly once,
            // hides the keys and plays the completion sound.
            RunScript("tap <Keyboard>/w", "tap <Keyboard>/a", "tap <Keyboard>/s", "wait 0.2");
            Assert.False(walking.isCompleted);
            var shown = RunScript("tap <Keyboard>/d", "wait 1", "screen");
            Assert.True(Tutorials.IsTutorialComplete("WALKING"));
            Assert.Equal(1, completed);
            Assert.DoesNotContain("WalkingTutorial/Keys", shown);
            Assert.Contains("[sound] event:/UI/Tutorial/Completed", Output.ToString());
        }

        [Fact]
        public void KeyTutorials_EndOnlyOnTheirOwnKey()
        {
            SkipIntro();
            // Both shipped tutorial_start lines run in one Run, so the sprint and interact
            // tutorials are active together.
            Run(Shipped("FisherCannery", "<<tutorial_start sprint").Concat(Shipped("Intro", "<<tutorial_start interact")).ToArray());
            var shown = RunScript("screen");
            Assert.Contains("SprintTutorial/KeyShift: sprite KeyShift", shown);
            Assert.Contains("FisherNPC/InteractTutorial/KeyE: sprite KeyE", shown);
            int sprintCompleted = 0;
            ((UnityEvent)Tutorials.GetTutorial("sprint").GetField("tutorialCompleted")).AddListener(() => sprintCompleted++);
            // W and space end neither tutorial. Shift ends only sprint, and only once; E then ends
            // interact and hides its key.
            RunScript("tap <Keyboard>/w", "tap <Keyboard>/space", "wait 0.2");
            Assert.True(Tutorials.IsTutorialActive("sprint") && Tutorials.IsTutorialActive("interact"));
            RunScript("tap <Keyboard>/leftShift", "wait 0.2");
            Assert.True(Tutorials.IsTutorialComplete("sprint"));
            Assert.Equal(1, sprintCompleted);
            Assert.True(Tutorials.IsTutorialActive("interact"));
            RunScript("tap <Keyboard>/e", "wait 1");
            Assert.True(Tutorials.IsTutorialComplete("interact"));
            Assert.DoesNotContain("KeyE", RunScript("screen"));
        }

        [Fact]
        public void InteractTutorial_SwitchesToThePadsButton_AndEndsOnIt()
        {
            SkipIntro();
            Run(Shipped("Intro", "<<tutorial_start interact"));
            // A pad button other than South switches the prompt to the pad's glyph, and South then
            // completes the tutorial.
            RunScript("wait 0.5", "tap <Gamepad>/buttonEast", "wait 0.5");
            Assert.Contains("FisherNPC/InteractTutorial/ButtonSouth: sprite ButtonSouth", RunScript("screen"));
            RunScript("tap <Gamepad>/buttonSouth", "wait 1");
            Assert.True(Tutorials.IsTutorialComplete("interact"));
        }

        [Fact]
        public void TutorialEndTrigger_EndsTheWalkingTutorialOnlyDuringTheIntro()
        {
            PlayIntro();
            // Placed at (-3, 0) after the intro, the player completes the walking tutorial. On a
            // revisit the WalkingEnd object is gone.
            PlayerController.Instance.transform.position = new Vector3(-3, 0, 0);
            RunScript("wait 0.2");
            Assert.True(Tutorials.IsTutorialComplete("walking"));
            Revisit();
            Assert.Null(GameObject.Find("WalkingEnd"));
        }

        [Fact]
        public void SleepingTutorial_StartsInTheCamper_HidesTheBedKeyWhileThePlayerIsHeld_AndEndsOnWakingUp()
        {
            SkipIntro();
            // Entering the camper starts the sleeping tutorial with its bed highlight and key
            // shown.
            EnterLevel(Scenes.PlayerCamper + "@Bed");
            var sleeping = (SleepingTutorial)Tutorials.GetTutorial("sleeping");
            var highlight = (GameObject)sleeping.GetField("highlight");
            var key = (TutorialKey)sleeping.GetField("key");
            Assert.True(Tutorials.IsTutorialActive("sleeping") && highlight.activeSelf && key.isEnabled);
            // While the player can't move both are hidden, and giving movement back brings the
            // highlight back.
            PlayerController.Instance.canMove = false;
            RunScript("wait 0.2");
            Assert.False(highlight.activeSelf || key.isEnabled);
            PlayerController.Instance.canMove = true;
            RunScript("wait 0.2");
            Assert.True(highlight.activeSelf);

            // Waits up to 60 s, one second at a time, for completion, so a stuck tutorial fails
            // rather than hangs.
            for (int i = 0; i < 60 && !sleeping.isCompleted; i++) RunScript("wait 1");
            Assert.True(sleeping.isCompleted && !highlight.activeSelf);
            RunScript("wait 6");
            // Waking up lands on day 1 with 7 * 60 + 30 = 450 minutes on the clock.
            Assert.Equal((1, 7 * 60 + 30), (Clock.dayCount, Clock.GetTotalMinutes()));
        }

        [Fact]
        public void DayOfWeekTrigger_TakesBackItsEventWhenTheDayIsOver()
        {
            // This test runs without skipping the intro. Toggling the object re-runs its
            // components' OnDisable and OnEnable, here after the day has advanced.
            var trigger = GameObject.Find("MarketDay");
            trigger.SetActive(false);
            Clock.dayCount++;
            trigger.SetActive(true);
            // Once the day is over the market stall must not show, and a second toggle must not
            // bring it back.
            Assert.DoesNotContain("MarketStall", RunScript("screen"));
            trigger.SetActive(false);
            trigger.SetActive(true);
            Assert.DoesNotContain("MarketStall", RunScript("screen"));
        }

        [Fact]
        public void ScreenShake_ShakesOnceOrOnRepeatUntilStopped()
        {
            SkipIntro();
            var impulse = Object.FindObjectOfType<CinemachineImpulseSource>().m_ImpulseDefinition;
            // The shipped screenshake line sets the impulse's gain to 2 and its sustain to 0.5,
            // and logs. After 0.6 s the camera's x differs by 2, checked to 2 decimals.
            Run(Shipped("FisherCannery", "<<screenshake 2 0.5"));
            Assert.Equal((2f, 0.5f), (impulse.m_AmplitudeGain, impulse.m_TimeEnvelope.m_SustainTime));
            Assert.Contains("[camera] shake 2 for 0.5 s", Output.ToString());
            var shaken = Camera.main.transform.position.x;
            RunScript("wait 0.6");
            Assert.Equal(2f, Mathf.Abs(shaken - Camera.main.transform.position.x), 2);
            // screenshake_start repeats the shake with a 0.2 s sustain until screenshake_stop. The
            // test then zeroes the gain to see that nothing writes it again.
            Run(Shipped("FisherMenu", "<<screenshake_start 1"));
            RunScript("wait 0.3");
            Assert.Equal((1f, 0.2f), (impulse.m_AmplitudeGain, impulse.m_TimeEnvelope.m_SustainTime));
            Run(Shipped("FisherMenu", "<<screenshake_stop"));
            impulse.m_AmplitudeGain = 0;
            RunScript("wait 0.5");
            Assert.Equal(0f, impulse.m_AmplitudeGain);
            // With shake turned off, a screenshake command leaves the gain at 0, and the flag is
            // restored at once.
            ScreenShakeUtility.useSceenShake = false;
            Run("<<screenshake 5>>");
            ScreenShakeUtility.useSceenShake = true;
            Assert.Equal(0f, impulse.m_AmplitudeGain);
        }
    }

    public class QuestTests : StoryTest
    {
        /// <summary>
        /// First throws when the cannery quest isn't tracked.
        /// </summary>
        static QuestSetting Cannery => Quests.TrackedQuests.First(q => q.id == Assets.CanneryQuest);

        [Fact]
        public void Hud_TracksTheQuestAndShowsItsOpenObjectives()
        {
            var shown = PlayIntro();
            Assert.Contains("HUD/QuestNotifications/TrackedQuest/TrackedQuestName: text \"The old cannery\"", shown);
            // The dump shows the objective text followed by a literal \n.
            Assert.Contains("TrackedQuest/TrackedObjective: text \"Talk to the fisherman\\n\"", shown);
            // Completing objective 0 and starting objective 1 moves the HUD to the next objective.
            Run(Shipped("FisherCannery", "<<quest_set_objective SQ_Cannery 0 Completed", "<<quest_set_objective SQ_Cannery 1 InProgress"));
            Assert.Contains("TrackedQuest/TrackedObjective: text \"Open the cannery pipes\\n\"", RunScript("screen"));

            // Starting the mackerel quest shows a popup with its name and first objective, gone
            // 6.5 s later.
            Run(Shipped("FisherMenu", "<<quest_start SQ_Mackerel", "<<quest_set_objective SQ_Mackerel 0"));
            shown = RunScript("wait 0.5", "screen");
            Assert.Contains("HUD/QuestNotifications/Popups/QuestName: text \"A bucket for the fisherman\"", shown);
            Assert.Contains("Popups/Objective: text \"Bring the fisherman a bucket\\n\"", shown);
            Assert.DoesNotContain("Popups/QuestName", RunScript("wait 6", "screen"));

            // After the shipped quest_complete line, tracking moves to the mackerel quest.
            Run(Shipped("FisherCannery", "<<quest_complete"));
            Assert.Equal(Assets.MackerelQuest, Quests.trackedQuest.id);
            Assert.Contains("TrackedQuestName: text \"A bucket for the fisherman\"", RunScript("screen"));
        }

        [Fact]
        public void Hud_TracksTheLoadedQuestAfterContinue()
        {
            PlayIntro();
            Assert.Equal(0, Assets.Persistence.SaveJsonData().Result);
            EngineLoop.Reset();
            // The assets are forgotten again, as in the constructor, so the second boot registers
            // fresh ones before Continue reloads the tracked quest.
            ForgetSingletonAssets();
            BootStart();
            var shown = RunScript("wait 0.5", "tap <Keyboard>/space", "click ContinueButton", "wait 2", "screen");
            Assert.Contains("HUD/QuestNotifications/TrackedQuest/TrackedQuestName: text \"The old cannery\"", shown);
            Assert.Contains("TrackedQuest/TrackedObjective: text \"Talk to the fisherman\\n\"", shown);
        }

        [Fact]
        public void Banner_AnnouncesStartsCompletionsAndFailures()
        {
            SkipIntro();
            // The intro's quest_start line shows a "New quest" banner for the cannery and plays
            // the start sound.
            Run(Shipped("Intro", "<<quest_start"));
            var shown = RunScript("wait 0.5", "screen");
            Assert.Contains("HUD/QuestBanner/Status: text \"New quest\"", shown);
            Assert.Contains("HUD/QuestBanner/Title: text \"The old cannery\"", shown);
            Assert.Contains("[sound] event:/UI/Quest/Started", Output.ToString());
            // Completion and cancellation run together, but their banners come one at a time:
            // nothing 6 s later, the completion 2.5 s after that and the failure 8 s later still.
            Run(Shipped("FisherCannery", "<<quest_complete").Concat(Shipped("FisherMenu", "<<quest_cancel SQ_Mackerel")).ToArray());
            Assert.DoesNotContain("QuestBanner", RunScript("wait 6", "screen"));
            Assert.Contains("HUD/QuestBanner/Status: text \"Quest completed\"", RunScript("wait 2.5", "screen"));
            Assert.Contains("HUD/QuestBanner/Status: text \"Quest failed\"", RunScript("wait 8", "screen"));
        }

        [Fact]
        public void Planner_ListsTheQuestsWithTheStagesLogAndObjectives_AndTracksTheChosenOne()
        {
            PlayIntro();
            // Sets the cannery's stage to 10 and its objectives and starts the mackerel quest,
            // before Tab opens the planner and pauses the game.
            Run(Shipped("FisherCannery", "<<quest_set_stage SQ_Cannery 10", "<<quest_set_objective SQ_Cannery 0 Completed", "<<quest_set_objective SQ_Cannery 1 InProgress")
                .Concat(Shipped("FisherMenu", "<<quest_start SQ_Mackerel")).ToArray());
            var shown = RunScript("tap <Keyboard>/tab", "wait 0.2", "screen");
            Assert.Equal(GameState.Paused, GameStateManager.GameState);
            Assert.Contains("HUD/PDA/Pages/PlannerTab/QuestUI/QuestName: text \"A bucket for the fisherman\"", shown);
            Assert.Contains("PlannerTab/QuestUI/SideQuests/QuestEntry(Clone)/Name: text \"The old cannery\"", shown);
            // Exactly one line of the dump shows a tracked marker.
            Assert.Single(shown.Split('\n'), l => l.Contains("TrackedFrame/Tracked: image"));

            var entries = Object.FindObjectsOfType<QuestListEntryUI>();
            var cannery = entries.First(e => e.GetComponentInChildren<TMPro.TMP_Text>().text == "The old cannery");
            // The scripted EntryButton click tracks the mackerel quest. Clicking the cannery entry
            // once shows its log, stage and open objective, and a second click tracks it.
            RunScript("click EntryButton", "wait 0.1");
            Assert.Equal(Assets.MackerelQuest, Quests.trackedQuest.id);
            shown = ClickEntry(cannery) + RunScript("screen");
            Assert.Contains("PlannerTab/QuestUI/QuestLog: text \"The cannery pipes are stuck. The valve is by the pier.\"", shown);
            Assert.Contains("PlannerTab/QuestUI/QuestStage: text \"Stage: 10\"", shown);
            Assert.Contains("ObjectiveEntry(Clone)/Description: text \"Open the cannery pipes\"", shown);
            ClickEntry(cannery);
            Assert.Equal(Assets.CanneryQuest, Quests.trackedQuest.id);

            // Escape closes the planner and returns the state to Default.
            RunScript("tap <Keyboard>/escape", "wait 0.2");
            Assert.DoesNotContain("QuestUI", RunScript("screen"));
            Assert.Equal(GameState.Default, GameStateManager.GameState);
        }

        [Fact]
        public void Planner_ThePadsDownSelectsTheNextQuest_AndLeavesThePlannerOpen()
        {
            PlayIntro();
            Run(Shipped("FisherMenu", "<<quest_start SQ_Mackerel"));
            // The pad's select opens the PDA on tab 0, and dpad down shows the next quest while
            // the planner stays open.
            var shown = RunScript("tap <Gamepad>/select", "wait 0.2", "tap <Gamepad>/dpad/down", "wait 0.2", "screen");
            Assert.Equal(0, SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.pdaTabGroup.CurTabIndex);
            Assert.Contains("PlannerTab/QuestUI/QuestName: text \"The old cannery\"", shown);
        }

        string ClickEntry(QuestListEntryUI entry)
        {
            // Calls the button's click handler directly with null event data, with no pointer or
            // raycast, then waits 0.1 s and returns that output.
            entry.button.OnPointerClick(null);
            return RunScript("wait 0.1");
        }

        [Fact]
        public void QuestSystem_StagesStartTheQuest_ObjectivesMustExist_AndTheStateIsSaved()
        {
            SkipIntro();
            // Setting a stage on a quest that hasn't started starts it.
            Quests.SetQuestStage(Assets.MackerelQuest, 0);
            Assert.Equal(QuestStatus.InProgress, Quests.GetQuestStatus(Assets.MackerelQuest));
            // Changing a stage raises the quest's last update id.
            int before = Quests.GetLastUpdateId(Cannery);
            Quests.SetQuestStage(Assets.CanneryQuest, 20);
            Assert.True(Quests.GetLastUpdateId(Cannery) > before);
            // A missing objective number and an unknown quest id only log.
            Quests.SetObjectiveStatus(Assets.CanneryQuest, 7, ObjectiveStatus.Completed);
            Assert.Contains("Quest SQ_Cannery has no objective 7", Output.ToString());
            Quests.StartQuest("SQ_Nowhere");
            Assert.Contains("Unknown quest: SQ_Nowhere", Output.ToString());
            Quests.CompleteQuest(Assets.CanneryQuest);
            // Completion and stage 20 must survive a save, a reset and Continue.
            Assert.Equal(0, Assets.Persistence.SaveJsonData().Result);

            EngineLoop.Reset();
            BootStart();
            RunScript("wait 0.5", "tap <Keyboard>/space", "click ContinueButton", "wait 2");
            Assert.Equal(QuestStatus.Completed, Quests.GetQuestStatus(Assets.CanneryQuest));
            Assert.Equal(20, Quests.GetQuestStage(Assets.CanneryQuest));
        }

        [Fact]
        public void QuestStage_IsSentAsTelemetry()
        {
            SkipIntro();
            Run(Shipped("FisherCannery", "<<quest_set_stage SQ_Cannery 10"));
            // Telemetry isn't sent at once. Within 0.6 s it is logged and written as exactly one
            // line of analytics.jsonl in SaveFolder, with the quest's string id, stage and
            // progress.
            Assert.DoesNotContain("questProgress", Output.ToString());
            RunScript("wait 0.6");
            Assert.Contains("\"event\":\"questProgress\"", Output.ToString());
            var line = System.IO.File.ReadAllLines(System.IO.Path.Combine(SaveFolder, "analytics.jsonl")).Single();
            Assert.Contains("\"questIDStr\":\"SQ_Cannery\"", line);
            Assert.Contains("\"stage\":10,\"progress\":\"InProgress\"", line);
        }

        [Fact]
        public void GuysBox_DropsInWhenTheGuysArriveAndLeavesAfterItsTime()
        {
            // The box's anchored position at rest is the hidden one that later moves are measured
            // from.
            var box = (RectTransform)GameObject.Find("HUD/GuysBox").transform;
            var hidden = box.anchoredPosition;
            Assert.DoesNotContain("GuysBox", RunScript("screen"));
            // The first post has an empty name. Within 1 s it drops the box 300 below rest and
            // plays the alert.
            Guys.PostGuy("", 3);
            Assert.Contains("HUD/GuysBox: image GuysBox", RunScript("wait 1", "screen"));
            Assert.Contains("[sound] event:/UI/GuysAlert", Output.ToString());
            Assert.Equal(hidden.y - 300, box.anchoredPosition.y, 2);
            // By 5 s the box has gone and sits above its rest height.
            Assert.DoesNotContain("GuysBox", RunScript("wait 4", "screen"));
            Assert.True(box.anchoredPosition.y > hidden.y);
            // A second post shows its name, "Bob".
            Guys.PostGuy("Bob", 1);
            Assert.Contains("GuysBox/GuysText: text \"Bob\"", RunScript("wait 1", "screen"));
        }
    }
}

namespace Quatabex.Tests
{
    public class ShopTutorialTests : StoryTest
    {
        static TruckDeliveryManager Truck => TruckDeliveryManager.Instance;
        /// <summary>
        /// Unlike the player shop tests, this reads the PlayerInventoryHolder component from the
        /// player on each access.
        /// </summary>
        static PlayerInventoryHolder Holder => PlayerController.Instance.GetComponent<PlayerInventoryHolder>();

        /// <summary>Stands below each placeable and holds Interact: each goes into the inventory.</summary>
        void PickUp(System.Collections.Generic.IEnumerable<Placeable> placeables)
        {
            // ToArray evaluates the sequence once before any pick-up, so a lazy Where over found
            // objects isn't re-run while placeables leave the scene.
            foreach (var placeable in placeables.ToArray())
            {
                // Stands half a unit right of the placeable and a unit below it, facing up, then
                // holds E for a second.
                Stand(placeable.transform.position.x + 0.5f, placeable.transform.position.y - 1f, "up");
                RunScript("press <Keyboard>/e", "wait 1", "release <Keyboard>/e", "wait 0.3");
            }
        }

        string TalkToGrace()
        {
            // Selects slot 4, then talks to Grace from (2.5, 1.5) facing right with the pad's
            // South. The dump is taken 1 s in, before ReadToEnd reads the rest.
            Holder.SelectedSlot = 4;
            var shown = Stand(2.5f, 1.5f, "right") + RunScript("tap <Gamepad>/buttonSouth", "wait 1", "screen");
            ReadToEnd();
            return shown;
        }

        [Fact]
        public void Grace_TeachesTheFirstDelivery_CratesThenShelfThenRestocking_ThenTheWaitForAnOrder()
        {
            SkipIntro();
            EnterLevel(Scenes.ShopSmall + "@ShopEntrance");
            // Each speaker the dialogue UI selects is recorded, so "Guy" can be checked later.
            var speakers = new System.Collections.Generic.List<string>();
            ((YarnToQuatabexDialogueUI)Runner.dialogueUI).onSpeakerSelected.AddListener(speakers.Add);
            Assert.Contains("Speaker: text \"Grace\"", TalkToGrace());
            // The first talk starts the crates tutorial and gives the backpack, with 5 slots open.
            Assert.True(Tutorials.IsTutorialActive("crates"));
            Assert.True(Assets.Get<BoolVariable>("HasBackpack").Value);
            Assert.Equal(5, Holder.Inventory.AvailableSlots);
            // Waits at most 100 × 0.1 = 10 s for the truck, then asserts anyway.
            for (int i = 0; i < 100 && !Truck.IsTruckHere(); i++) RunScript("wait 0.1");
            var shown = RunScript("wait 0.5", "screen");
            ReadToEnd();
            Assert.Contains("Guy", speakers);
            Assert.Contains("CratesKey: sprite CratesKey", shown);
            // The first delivery shows the crates key and a crate of 20 soda.
            Assert.Contains("Crate(Clone)/EntityItem - Soda/Quantity: text \"20\"", shown);

            // Picking up every crate the tutorial lists completes it. 12 s later the shelves key
            // shows, and picking up its shelves leaves 2 crate items and 1 shelf item.
            PickUp(((CratesTutorial)Tutorials.GetTutorial("crates")).crates);
            Assert.True(Tutorials.IsTutorialComplete("crates"));
            Assert.Contains("ShelvesKey: sprite ShelvesKey", RunScript("wait 12", "screen"));
            PickUp(((ShelvesTutorial)Tutorials.GetTutorial("shelves")).shelves);
            Assert.True(Tutorials.IsTutorialComplete("shelves"));
            Assert.Equal(2, Holder.Inventory.GetItemCount(Assets.CrateItem));
            Assert.Equal(1, Holder.Inventory.GetItemCount(Assets.ShelfItem));

            // Stocking the small shelf with 12 apples from slot 3 completes restocking. It also
            // shows Grace's talk key, sets forgotToOpenShopSkip and closes the truck's door.
            Holder.Inventory.SetStackInSlot(3, new ItemStack(Assets.Apples, 12));
            Holder.SelectedSlot = 3;
            shown = Stand(-1.5f, -1.1f, "up") + RunScript("tap <Keyboard>/e", "wait 1", "screen");
            Assert.True(Tutorials.IsTutorialComplete("restocking"));
            Assert.Contains("GraceNPC/TalkKey: sprite TalkKey", shown);
            Assert.True(SingletonFindableMonobehavior<ClockBasedAnnouncements>.Instance.forgotToOpenShopSkip);
            Assert.Contains("[sound] event:/SFX/Truck/DoorClose", Output.ToString());

            // Talking to Grace again ends the talking tutorial, gives the bag and sneakers and
            // starts both delivery tutorials.
            Assert.Contains("Well stocked!", TalkToGrace());
            Assert.True(Tutorials.IsTutorialComplete("talking"));
            Assert.True(Assets.Get<BoolVariable>("HasPlasticBag").Value && Assets.Get<BoolVariable>("HasSneakers").Value);
            Assert.True(Tutorials.IsTutorialActive("waitdelivery") && Tutorials.IsTutorialActive("emptytruckdelivery"));
            // The collection initializer adds one 20-milk batch to the order's Batches.
            Truck.TruckArrive(new OrderManager.Order { Batches = { new OrderManager.Batch(Assets.Milk, 20) } });
            RunScript("wait 7");
            Assert.True(Tutorials.IsTutorialComplete("waitdelivery"));
            // Only crates above y 5 are picked up, and emptying them completes the empty-truck
            // tutorial.
            PickUp(Object.FindObjectsOfType<CratePlaceable>().Where(c => c.transform.position.y > 5));
            RunScript("wait 1");
            Assert.True(Tutorials.IsTutorialComplete("emptytruckdelivery"));
        }
    }
}
