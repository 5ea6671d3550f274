/*
 * Drives the game end to end by scripted input through its scenes, then checks the resulting
 * state, the text dump that "screen" returns, and the captured log in Output. Most tests start
 * with Enter, which forgets singleton assets, boots the start scene, waits half a second, enters a
 * level and reads arrival dialogue to its end. Many then hand over the PDA through the belonging
 * unlock panel before pressing keys. The static properties look their singletons and assets up
 * again on every read, so they follow whatever instances the latest boot created. The last tests
 * build visual-script flow graphs in code to check event registration and blackboard naming
 * directly.
 */
using System.Linq;
using System.Reflection;
using Quatabex.Core;
using Quatabex.Start;
using Quatabex.UI;
using Quatabex.Utility;
using Quatabex.VisualScripting;
using ScriptableObjectArchitecture;
using Unity.VisualScripting;
using UnityEngine;
using Xunit;

namespace Quatabex.Tests
{
    /// <summary>The PDA and its tabs, the customer database, the map, room skins, money counter, cheats, telemetry,
    /// the mailbox's visual script and the AOT stubs, through the start's scenes.</summary>
    public class PdaTests : EngineTest, System.IDisposable
    {
        /// <summary>
        /// Read through the OpenGameMenuScript singleton; CurTabIndex is -1 while no tab is open,
        /// as the locked-PDA test checks.
        /// </summary>
        static TabGroup Tabs => SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.pdaTabGroup;
        /// <summary>
        /// Transform.Find also finds inactive children, unlike GameObject.Find, so a hidden PDA
        /// yields false instead of a missing object; only a missing HUD would throw here.
        /// </summary>
        static bool PdaOpen => GameObject.Find("HUD").transform.Find("PDA").gameObject.activeSelf;
        /// <summary>
        /// Tests assign Value directly to give or fix the player's funds before a purchase or
        /// telemetry check.
        /// </summary>
        static IntVariable Money => Assets.Get<IntVariable>("PlayerMoney");
        static BinderBlackboard Globals => SingletonFindableMonobehavior<GlobalDataManager>.Instance.Blackboard;

        static BelongingUnlockUI Unlock => SingletonFindableMonobehavior<BelongingUnlockUI>.Instance;

        /// <summary>
        /// An explicit interface implementation can't be called by simple name, so the Dispose call
        /// below resolves to another member and does not recurse; singleton assets are forgotten
        /// before it runs.
        /// </summary>
        void System.IDisposable.Dispose()
        {
            ForgetSingletonAssets();
            Dispose();
        }

        /// <summary>Boots and enters the level; a dialogue or belonging on arrival is read and confirmed to its end.</summary>
        void Enter(string level)
        {
            // The same forget-then-boot order is repeated when a test reboots after saving. The
            // level string is a scene name joined with an @ suffix, e.g. Scenes.PlayerCamper +
            // "@Bed".
            ForgetSingletonAssets();
            BootStart();
            RunScript("wait 0.5");
            EnterLevel(level);
            ReadToEnd();
        }

        void GiveThePda()
        {
            // Opens the unlock panel directly with the PDA belonging from the database; the
            // one-second wait comes before BelongingConfirm is clicked. Until this runs, the PDA
            // keys do nothing.
            Unlock.Open(SingletonScriptableObject<BelongingDatabase>.Instance.GetBelonging("PDA"));
            RunScript("wait 1", "click BelongingConfirm", "wait 0.2");
        }

        void EnterCamperWithThePda()
        {
            Enter(Scenes.PlayerCamper + "@Bed");
            GiveThePda();
        }

        // --- The jobs, from the start ---

        [Fact]
        public void Pda_HotkeysOpenTheirTabsTabsSwitchByKeyAndClickAndExitCloses()
        {
            // Tab opens on Planner (index 0) and pauses; i jumps to 1, e steps to 2, the Customers
            // button jumps to 4. Escape closes and restores Default, and escape again opens
            // Settings without the tabs hint. Ending at index 2 after MapShortcut, a second m
            // closes the PDA.
            EnterCamperWithThePda();
            var shown = RunScript("tap <Keyboard>/tab", "screen");
            Assert.Contains("HUD/PDA/Pages/PlannerTab/PlannerTitle: text \"Planner\"", shown);
            Assert.Contains("HUD/PDA/Header/TabsHint", shown);
            Assert.Equal(GameState.Paused, GameStateManager.GameState);
            RunScript("tap <Keyboard>/i");
            Assert.Equal(1, Tabs.CurTabIndex);
            RunScript("tap <Keyboard>/e");
            Assert.Equal(2, Tabs.CurTabIndex);
            RunScript("click CustomersTabButton");
            Assert.Equal(4, Tabs.CurTabIndex);
            RunScript("tap <Keyboard>/escape");
            Assert.False(PdaOpen);
            Assert.Equal(GameState.Default, GameStateManager.GameState);
            shown = RunScript("tap <Keyboard>/escape", "screen");
            Assert.Contains("HUD/PDA/Pages/SettingsTab/SettingsTitle: text \"Settings\"", shown);
            Assert.DoesNotContain("TabsHint", shown);
            RunScript("click ClosePDAButton", "tap <Keyboard>/m", "click MapShortcut");
            Assert.Equal(2, Tabs.CurTabIndex);
            RunScript("tap <Keyboard>/m");
            Assert.False(PdaOpen);
        }

        [Fact]
        public void SettingsTab_ChangesTheLanguageAndLeadsBackToTheMainMenu()
        {
            EnterCamperWithThePda();
            // One click on LanguageButton is enough for the Language label to read German (de).
            Assert.Contains("HUD/PDA/Pages/SettingsTab/Language: text \"German (de)\"", RunScript("tap <Keyboard>/escape", "click LanguageButton", "screen"));
            // Four seconds of script time pass before the current level must be MainMenu and the
            // PDA closed.
            RunScript("click MainMenuButton", "wait 4");
            Assert.False(PdaOpen);
            Assert.Equal("MainMenu", SingletonFindableMonobehavior<LevelManager>.Instance.CurrentLevelName);
        }

        [Fact]
        public void Pda_IsLockedBeforeItIsOwned()
        {
            Enter(Scenes.PlayerCamper + "@Bed");
            RunScript("tap <Keyboard>/m", "tap <Keyboard>/i");
            Assert.False(PdaOpen);
            // Neither m nor i opens anything yet, so no tab index is set.
            Assert.Equal(-1, Tabs.CurTabIndex);
            GiveThePda();
            RunScript("tap <Keyboard>/m");
            Assert.True(PdaOpen);
        }

        [Fact]
        public void Tabs_StopAtTheEndsAndSkipTheHiddenMarketingTab()
        {
            EnterCamperWithThePda();
            // Tab opens at 0, and q on the first tab stays at 0. Three e taps go 0, 1, 2, then 4,
            // passing over index 3 while the marketing tab is hidden; two more reach 5 and stop
            // there, and q steps back to 4.
            RunScript("tap <Keyboard>/tab", "tap <Keyboard>/q");
            Assert.Equal(0, Tabs.CurTabIndex);
            RunScript("tap <Keyboard>/e", "tap <Keyboard>/e", "tap <Keyboard>/e");
            Assert.Equal(4, Tabs.CurTabIndex);
            RunScript("tap <Keyboard>/e", "tap <Keyboard>/e");
            Assert.Equal(5, Tabs.CurTabIndex);
            RunScript("tap <Keyboard>/q");
            Assert.Equal(4, Tabs.CurTabIndex);
        }

        [Fact]
        public void CustomerDatabase_ListsTheNpcsAndShowsTheChosenOne()
        {
            EnterCamperWithThePda();
            // Both NPC entries are listed and Vera's info shows first.
            var shown = RunScript("tap <Keyboard>/tab", "click CustomersTabButton", "wait 0.2", "screen");
            Assert.Contains("CustomerList/NPCEntry(Clone)/EntryName: text \"Vera\"", shown);
            Assert.Contains("CustomerList/NPCEntry(Clone)/EntryName: text \"Greta\"", shown);
            Assert.Contains("CustomersTab/VeraInfo/Occupation: text \"Postwoman\"", shown);
            // downArrow moves the selection to Greta and the gamepad's south button opens her
            // info, replacing Vera's; the navigate and back glyphs appear.
            shown = RunScript("tap <Keyboard>/downArrow", "tap <Gamepad>/buttonSouth", "screen");
            Assert.Contains("CustomersTab/GretaInfo/Personality: text \"Grumpy\"", shown);
            Assert.True(shown.Contains("HUD/InteractionGlyphs/Navigate/NavigateKey") && shown.Contains("HUD/InteractionGlyphs/Back/BackKey"));
            Assert.DoesNotContain("VeraInfo", shown);
        }

        [Fact]
        public void Map_ShowsTheTownAndItsNpcsOutsideAndNoSignalInTheCamper()
        {
            // Outside, the map shows the town image and Vera's icon but not Greta's; in the camper
            // the same tab shows No signal and no town map.
            Enter(Scenes.OutsideShop + "@Demo");
            GiveThePda();
            var shown = RunScript("tap <Keyboard>/m", "screen");
            Assert.Contains("MapTab/TownMap: image TownMap", shown);
            Assert.Contains("MapTab/CustomerIcons/VeraMapIcon", shown);
            Assert.DoesNotContain("GretaMapIcon", shown);
            Assert.True(GameObject.Find("MapIconCamera"));
            RunScript("tap <Keyboard>/m");
            EnterLevel(Scenes.PlayerCamper + "@Bed");
            shown = RunScript("tap <Keyboard>/m", "screen");
            Assert.Contains("MapTab/NoSignal: text \"No signal\"", shown);
            Assert.DoesNotContain("TownMap", shown);
        }

        [Fact]
        public void WallSkin_IsBoughtWhenAffordableAppliedAndKept()
        {
            Enter(Scenes.PlayerCamper + "@Bed");
            // Before any money is set, this click leaves the wall sprite unchanged.
            RunScript("click WallTilesButton");
            Assert.Equal("CamperWall", Find<SpriteRenderer>("CamperWall").sprite.name);
            // Sixty units buy tiles and linoleum and leave 10, so the two skins cost 50 together.
            Money.Value = 60;
            RunScript("click WallTilesButton", "click FloorLinoleumButton");
            Assert.Equal("CamperWall_Tiles", Find<SpriteRenderer>("CamperWall").sprite.name);
            Assert.Equal("CamperFloor_Linoleum", Find<SpriteRenderer>("CamperFloor").sprite.name);
            Assert.Equal(10, Money.Value);
            // Planks then tiles again leave the balance at 10; the tiles sprite is still applied
            // after the level is entered again.
            RunScript("click WallPlanksButton", "click WallTilesButton");
            Assert.Equal(10, Money.Value);
            EnterLevel(Scenes.PlayerCamper + "@Bed");
            Assert.Equal("CamperWall_Tiles", Find<SpriteRenderer>("CamperWall").sprite.name);
        }

        [Fact]
        public void MoneyCounter_CountsToTheNewAmountWithItsSound()
        {
            Enter(Scenes.PlayerCamper + "@Bed");
            // After 0.3 s the count sound is logged and the text is not yet 100; three seconds
            // later it reads 100.
            SingletonFindableMonobehavior<ClockAndMoneyUI>.Instance.ShowMoney();
            RunScript("click AddMoneyButton", "wait 0.3");
            Assert.Contains("[sound] event:/UI/Money/Count", Output.ToString());
            Assert.NotEqual("100", Find<TMPro.TextMeshProUGUI>("MoneyAmount").text);
            RunScript("wait 3");
            Assert.Equal("100", Find<TMPro.TextMeshProUGUI>("MoneyAmount").text);
        }

        [Fact]
        public void Cheats_CtrlF1TogglesRecordModeAndCtrlF2HidesTheUi()
        {
            Enter(Scenes.PlayerCamper + "@Bed");
            // The flag is static and outlives scene loads, so it is reset to give a known start.
            GlobalDataManager.inRecordMode = false;
            // F1 without Ctrl changes nothing.
            RunScript("tap <Keyboard>/f1");
            Assert.False(GlobalDataManager.inRecordMode);
            // Ctrl+F1 turns record mode on and shows the REC badge; Ctrl+F2 then hides every HUD
            // entry from the screen dump.
            var shown = RunScript("press <Keyboard>/leftCtrl", "tap <Keyboard>/f1", "screen");
            Assert.True(GlobalDataManager.inRecordMode);
            Assert.Contains("HUD/RecordBadge: text \"REC\"", shown);
            shown = RunScript("tap <Keyboard>/f2", "release <Keyboard>/leftCtrl", "screen");
            Assert.False(UIHider.UisAreVisible);
            Assert.DoesNotContain("HUD/", shown);
            // Pressing both under Ctrl again flips both back: UI visible and record mode off.
            RunScript("press <Keyboard>/leftCtrl", "tap <Keyboard>/f1", "tap <Keyboard>/f2", "release <Keyboard>/leftCtrl");
            Assert.True(UIHider.UisAreVisible);
            Assert.False(GlobalDataManager.inRecordMode);
        }

        [Fact]
        public void FreeCamera_TakesOverTheCameraAndMovesWithTheKeys()
        {
            Enter(Scenes.PlayerCamper + "@Bed");
            // Holding rightArrow for one second must move the camera more than one unit; a second
            // click puts its x back on the player's, to three decimal places.
            RunScript("click FreeCameraButton", "wait 0.1");
            var camera = GameObject.Find("Main Camera").transform;
            float x = camera.position.x;
            RunScript("press <Keyboard>/rightArrow", "wait 1", "release <Keyboard>/rightArrow");
            Assert.True(camera.position.x > x + 1);
            RunScript("click FreeCameraButton", "wait 0.1");
            Assert.Equal(PlayerController.Instance.transform.position.x, camera.position.x, 3);
        }

        [Fact]
        public void EndOfDay_SendsItsTelemetryWhenSleepStarts()
        {
            Enter(Scenes.PlayerCamper + "@Bed");
            // Money is set just before SleepStarted is raised so the logged endOfDay JSON must
            // carry Money 42.
            Money.Value = 42;
            Assets.Get<GameEvent>("SleepStarted").Raise();
            Assert.Contains("[AnalyticsManager] {\"event\":\"endOfDay\"", Output.ToString());
            Assert.Contains("\"Money\":42", Output.ToString());
        }

        [Fact]
        public void Mailbox_GraphGivesTheParcelOnItsEventWritesAndReadsTheBlackboard()
        {
            // Clicking the mailbox logs Vera's delivery on day 0, opens the unlock panel for
            // MarketingApp, shows Vera's emote, removes the flag, stores LastParcel and activates
            // the tab button at index 3. After confirming, a second click logs that the mailbox is
            // empty.
            Enter(Scenes.OutsideShop + "@Demo");
            Assert.True(GameObject.Find("Mailbox/MailboxFlag"));
            var shown = RunScript("click MailboxButton", "wait 0.1", "screen");
            Assert.Contains("[Mailbox] Vera brought the MarketingApp for Player on day 0.", Output.ToString());
            Assert.Contains("HUD/BelongingUnlock/BelongingPanel/Name: text \"MarketingApp\"", shown);
            Assert.Contains("Vera/VeraNPC/VeraEmote: sprite VeraEmote", shown);
            Assert.DoesNotContain("MailboxFlag", shown);
            Assert.Equal("MarketingApp", Globals.GetValue("LastParcel"));
            Assert.True(Tabs.IsButtonActive(3));
            RunScript("wait 1", "click BelongingConfirm", "click MailboxButton");
            Assert.Contains("[Mailbox] The mailbox is empty.", Output.ToString());
        }

        // --- The rules they rest on ---

        [Fact]
        public void Pda_AndItsAppsStayOwnedInALoadedGame()
        {
            Enter(Scenes.OutsideShop + "@Demo");
            GiveThePda();
            RunScript("click MailboxButton", "wait 1", "click BelongingConfirm");
            // A save result of 0 is required before the engine loop is reset and the start is
            // booted again.
            Assert.Equal(0, Assets.Persistence.SaveJsonData().Result);
            EngineLoop.Reset();
            ForgetSingletonAssets();
            BootStart();
            // After Continue, m opens the map at 2 and e now lands on 3, because the loaded game
            // still owns the MarketingApp.
            RunScript("wait 0.5", "tap <Keyboard>/space", "click ContinueButton", "wait 2", "tap <Keyboard>/m", "tap <Keyboard>/e");
            Assert.True(PdaOpen);
            Assert.Equal(3, Tabs.CurTabIndex);
        }

        [Fact]
        public void GameEventUnit_IsUnregisteredWhenItsMachineGoes()
        {
            // Once the outside scene is left, raising ParcelArrived writes no mailbox log and no
            // LastParcel.
            Enter(Scenes.OutsideShop + "@Demo");
            EnterLevel(Scenes.PlayerCamper + "@Bed");
            Assets.ParcelArrived.Raise("MarketingApp");
            Assert.DoesNotContain("[Mailbox]", Output.ToString());
            Assert.False(Globals.ContainsKey("LastParcel"));
        }

        [Fact]
        public void GameEventUnit_OneGraphOnTwoMachines_RunsOnEach_AndEachUnregistersAlone()
        {
            Enter(Scenes.PlayerCamper + "@Bed");
            // OnEnable drives RegisterIn and OnDisable drives UnregisterIn, so each ScriptMachine
            // listens only while active.
            var graph = new FlowGraph();
            var parcel = graph.Add(new StringGameEventUnit());
            parcel.EventIn.SetDefaultValue(Assets.ParcelArrived);
            graph.Add(new OnEnable()).trigger.ConnectToValid(parcel.RegisterIn);
            graph.Add(new OnDisable()).trigger.ConnectToValid(parcel.UnregisterIn);
            var heard = new System.Collections.Generic.List<string>();
            parcel.OnInvokedOut.ConnectToAction(flow => heard.Add(flow.stack.gameObject.name + " " + flow.GetValue<string>(parcel.ArgsOut)));
            var machines = new[] { "First", "Second" }.Select(name =>
            {
                var machine = new GameObject(name);
                // AddComponent on an active object runs OnEnable at once; keeping it inactive
                // until the graph is assigned makes the registration happen with the graph in
                // place.
                machine.SetActive(false);
                machine.AddComponent<ScriptMachine>().graph = graph;
                machine.SetActive(true);
                return machine;
            }).ToArray();
            // Both machines hear MarketingApp, in creation order; after Second is disabled,
            // Pockets reaches only First, giving three entries in all.
            Assets.ParcelArrived.Raise("MarketingApp");
            Assert.Equal(new[] { "First MarketingApp", "Second MarketingApp" }, heard);
            machines[1].SetActive(false);
            Assets.ParcelArrived.Raise("Pockets");
            Assert.Equal("First Pockets", heard.Last());
            Assert.Equal(3, heard.Count);
        }

        [Fact]
        public void BlackboardUnits_WantTheVariableNameWithADollarSign()
        {
            Enter(Scenes.PlayerCamper + "@Bed");
            var graph = new FlowGraph();
            var set = graph.Add(new SetGlobalBlackboardVariableUnit());
            set.VariableNameIn.SetDefaultValue("Note");
            set.ValueIn.SetDefaultValue("hello");
            bool continued = false;
            set.Output.ConnectToAction(_ => continued = true);
            // With "Note" the unit logs the dollar-sign error, never fires Output and stores
            // nothing; with "$Note" it continues and stores "hello" under Note, without the dollar
            // sign.
            Flow.New(null).Enter(set.Input);
            Assert.False(continued);
            Assert.False(Globals.ContainsKey("Note"));
            Assert.Contains("Variable name is expected to start with a $ sign", Output.ToString());
            set.VariableNameIn.SetDefaultValue("$Note");
            Flow.New(null).Enter(set.Input);
            Assert.True(continued);
            Assert.Equal("hello", Globals.GetValue("Note"));
        }

    }
}
