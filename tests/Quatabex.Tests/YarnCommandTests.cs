/*
 * Each test feeds Yarn command lines to the game's dialogue runner and then checks game state,
 * runner variables or printed output. Most lines are taken from the shipped dialogue scripts
 * through Shipped, which is given a script name and the opening text of a line; the rest are
 * written inline. The constructor skips the intro and registers the shop before every test. The
 * error test calls Reset after each case so that a failed line cannot leak into the next one.
 * Tests that need a scene manager get it from Manager<T>, which returns the scene's existing one
 * or builds a new one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Quatabex.Core;
using Quatabex.Start;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using Xunit;

namespace Quatabex.Tests
{
    /// <summary>Every command and function the game gives the .yarn scripts, each run by the game's dialogue runner.</summary>
    public class YarnCommandTests : StoryTest
    {
        /// <summary>
        /// These 14 commands take no parameters, so the error test runs each one with a stray word
        /// "extra" and expects "Invalid number of parameters".
        /// </summary>
        static readonly string[] NoParameters =
        {
            "screenshake_stop", "clock_pause", "clock_resume", "sound_stop", "inventory_show", "dirt_allow_spawn", "marker_block",
            "marker_unblock", "cutscene_next_point", "intro_cliffs", "intro_tunnel", "intro_dropoff", "intro_end", "cannery_open_pipes",
        };

        /// <summary>
        /// These 43 commands all need parameters, so the error test runs each one bare as
        /// "&lt;&lt;name&gt;&gt;" and expects the same parameter-count error. Together with the 14
        /// commands above, this gives the 57 that the registration test counts.
        /// </summary>
        static readonly string[] WithParameters =
        {
            "textspeed_mul", "face_at", "shopping_list", "placeable_spawn", "teleport", "blackboard_run", "achievement_unlock",
            "sound_play", "time_set", "time_simulate", "screenshake", "screenshake_start", "item_give", "item_remove", "item_deliver",
            "item_highlighted_remove", "item_select", "trade_show", "trade_set_level", "wares_available", "crate_spawn", "crate_give",
            "exit_lock", "tutorial_start", "tutorial_complete", "bottles_set_spawn", "wallableareas_show", "belonging_give",
            "belonging_remove", "marker", "cutscene_start", "cutscene_target", "cutscene_zoom", "cutscene_set_point",
            "cutscene_npc_move", "music_switch", "quest_start", "quest_set_stage", "quest_complete", "quest_cancel",
            "quest_set_objective", "emote_start", "emote_stop",
        };

        /// <summary>
        /// This is a shortcut to the global data singleton. Several tests read belongings,
        /// available wares, the blackboard and the bottle spawn level from it.
        /// </summary>
        static GlobalDataManager Global => SingletonFindableMonobehavior<GlobalDataManager>.Instance;

        /// <summary>
        /// xUnit builds a new instance for every fact, so each test starts from a skipped intro and
        /// a registered shop.
        /// </summary>
        public YarnCommandTests()
        {
            SkipIntro();
            Assets.RegisterShop();
        }

        /// <summary>The scene's manager of that kind, or a new one (their scenes belong to the shop's levels).</summary>
        static T Manager<T>(params (string field, object value)[] fields) where T : MonoBehaviour
        {
            // An existing manager is returned as it is, and the field pairs are ignored in that
            // case.
            var found = Object.FindObjectOfType<T>();
            if (found) return found;
            var go = new GameObject(typeof(T).Name);
            // Unity defers Awake and OnEnable for a component added to an inactive GameObject. The
            // fields set below are therefore in place before the manager first runs, when the
            // object is activated.
            go.SetActive(false);
            var manager = go.AddComponent<T>();
            foreach (var (field, value) in fields) manager.SetField(field, value);
            go.SetActive(true);
            return manager;
        }

        /// <summary>
        /// This stops and clears the runner so the next line starts with no dialogue in progress.
        /// It is called after every error case and at the end of the cutscene checks.
        /// </summary>
        static void Reset()
        {
            Runner.Stop();
            Runner.Clear();
        }

        /// <summary>
        /// The test covers parameter-count errors for every listed command, a few hand-written bad
        /// arguments, and bad lines taken from the shipped scripts.
        /// </summary>
        [Fact]
        public void EveryCommand_TurnsAwayTheWrongNumberOfParameters_AndBadValues()
        {
            // Each entry pairs a line with the text its error must contain. For example,
            // "<<screenshake 1 long>>" must report "Cannot parse sustainTime".
            var calls = NoParameters.Select(c => ($"<<{c} extra>>", "Invalid number of parameters"))
                .Concat(WithParameters.Select(c => ($"<<{c}>>", "Invalid number of parameters")))
                .Concat(new[]
                {
                    ("<<screenshake 1 long>>", "Cannot parse sustainTime"), ("<<crate_spawn item_apples 2 on Pier>>", "expected to be the literal value \"in\""),
                    ("<<shopping_list Fisher swap item_apples 1>>", "Invalid subcommand"), ("<<placeable_spawn Placeables/Plant at Pier>>", "literal \"in\""),
                    ("<<set $x to quest_get_stage()>>", "expects 1 parameters, got 0"),
                })
                .Concat(ShippedBadLines());
            var missed = new List<string>();
            foreach (var (call, error) in calls)
            {
                // Only the output printed after this point is kept, so that text from earlier
                // cases cannot satisfy or spoil this one.
                int before = Output.ToString().Length;
                Run(call);
                var printed = Output.ToString()[before..];
                // A case misses when the expected text is absent, or when anything mentions
                // "Exception". Bad input must therefore be reported as a message and must not
                // throw.
                if (!printed.Contains(error) || printed.Contains("Exception")) missed.Add($"{call}: {printed}");
                Reset();
            }
            // The misses are collected and asserted once, so a failure lists every bad case
            // together with what it printed.
            Assert.Empty(missed);
        }

        /// <summary>The harmless bad lines of the shipped scripts, each with the error its command or function gives.</summary>
        static IEnumerable<(string, string)> ShippedBadLines()
        {
            // These two texts are shared by several entries: the NPC lines name "Gull", and the
            // quest lines name "SQ_Herring".
            var npc = "Could not find NPC named \"Gull\"";
            var unknownQuest = "Unknown quest: SQ_Herring";
            // The first line Shipped returns for each tuple is used. An "<<if" line gets an
            // "<<endif>>" after it so the fragment is a complete block. Any "<<cutscene_" line,
            // including cutscene_start itself, runs after the shipped "<<cutscene_start Pier"
            // line, so that the command meets a started cutscene and the checked error is about
            // its own argument.
            return new[]
            {
                ("FisherCannery", "<<screenshake hard", "Cannot parse amplitude"), ("FisherCannery", "<<sound_play Gulls", "Could not find FMOD event named \"Gulls\""), ("FisherMenu", "<<screenshake_start rough", "Cannot parse amplitude"),
                ("FisherSmallTalk", "<<textspeed_mul herring", "either a float number"), ("FisherSmallTalk", "<<face_at Gull", npc),
                ("FisherSmallTalk", "<<emote_start Gull", npc), ("FisherSmallTalk", "<<emote_stop Gull", npc), ("FisherSmallTalk", "<<blackboard_run Gull", npc),
                ("GraceMenu", "<<crate_spawn item_soda 10 in Attic", "Could not find named area called: Attic"),
                ("GraceMenu", "<<wares_available lend", "Invalid usage"), ("GraceMenu", "<<music_switch polka", "Unknown music track: polka"),
                ("FisherMenu", "<<trade_set_level Gull", "No vendor with such name: Gull"), ("FisherMenu", "<<cutscene_start Departure", "Invalid cutscene name"),
                ("FisherMenu", "<<cutscene_set_point 7", "has no camera point 7"), ("FisherMenu", "<<cutscene_npc_move Fisher ToTheMoon", "No path named \"ToTheMoon\""),
                ("FisherMenu", "<<item_select Pearls", "item is null in item_select"), ("FisherMenu", "<<item_remove Fisher Pearls", "No item with string id \"Pearls\""), ("FisherMenu", "<<item_deliver Fisher Player Pearls", "Invalid delivery"),
                ("FisherMenu", "<<belonging_give Compass", "No belonging to open"), ("FisherMenu", "<<quest_start SQ_Herring", unknownQuest),
                ("FisherMenu", "<<quest_cancel SQ_Herring", unknownQuest),
                ("FisherCannery", "<<quest_set_stage SQ_Herring", unknownQuest), ("FisherCannery", "<<quest_complete SQ_Herring", unknownQuest), ("FisherMenu", "<<quest_set_objective SQ_Mackerel 3", "has no objective 3"),
                ("FisherMenu", "<<if item_can_give(\"Fisher\", \"item_milk\", 1, \"all\") == 1 and", "can be either \"all\" or \"partially\""),
                ("Camper", "<<time_set 25", "Invalid parameter hours: 25"), ("Camper", "<<time_simulate 21 0 0", "Invalid parameter duration: 0"),
            }.Select(bad => (Shipped(bad.Item1, bad.Item2)[0] switch
            {
                var line when line.StartsWith("<<if") => line + "\n<<endif>>",
                var line when line.StartsWith("<<cutscene_") => Shipped("FisherMenu", "<<cutscene_start Pier")[0] + "\n" + line,
                var line => line,
            }, bad.Item3));
        }

        /// <summary>
        /// The test checks that the shipped scripts reach every name the game registers.
        /// </summary>
        [Fact]
        public void EveryRegisteredCommandAndFunction_IsUsedByAShippedScript()
        {
            // Reflection reads the private _functions dictionary of the command component in the
            // scene. Its keys are the registered command and function names.
            var names = ((Dictionary<string, QuatabexToYarnSpinnerCustomCommands.FunctionWrapper>)Object.FindObjectOfType<QuatabexToYarnSpinnerCustomCommands>()
                .GetField("_functions")).Keys;
            // All .yarn files under Dialogues in the test output folder are joined into one text
            // for the search.
            var scripts = string.Join("\n", System.IO.Directory.GetFiles(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Dialogues"), "*.yarn")
                .Select(System.IO.File.ReadAllText));
            // The 57 matches the 14 plus 43 command names in the two arrays above. The 12 matches
            // the distinct functions that these tests call, from quest_get_stage to
            // perks_unlocked_amount.
            Assert.Equal(57 + 12, names.Count);
            // A name counts as used when it opens a command followed by a space or ">", or is
            // called as a function after a word boundary. So "<<screenshake_start" does not count
            // as a use of screenshake, while "<<screenshake 2>" and "<<screenshake>>" do.
            Assert.Empty(names.Where(name => !Regex.IsMatch(scripts, $@"<<{name}[ >]|\b{name}\(")));
        }

        [Fact]
        public void ClockCommands_SetPauseResumeAndSimulateTheTime()
        {
            // After time_set and clock_pause, five seconds of waiting must leave the clock at 450
            // minutes (7:30), because the pause holds it.
            Run(Shipped("Camper", "<<time_set").Concat(Shipped("FisherMenu", "<<clock_pause")).ToArray());
            RunScript("wait 5");
            Assert.Equal(7 * 60 + 30, Clock.GetTotalMinutes());
            Assert.True(Clock.IsPaused);
            // After resume and time_simulate, 2.1 seconds must bring the clock into 1230–1231
            // minutes, that is 20:30 with one minute of slack.
            Run(Shipped("FisherSmallTalk", "<<clock_resume").Concat(Shipped("Camper", "<<time_simulate")).ToArray());
            Assert.False(Clock.IsPaused);
            RunScript("wait 2.1");
            Assert.InRange(Clock.GetTotalMinutes(), 20 * 60 + 30, 20 * 60 + 31);
            // Here a SetTime made while a simulation is running must hold. After 1.1 seconds the
            // clock must be within 420–421 minutes, so the simulation must not carry it off again.
            Run(Shipped("Camper", "<<time_simulate"));
            RunScript("wait 1");
            Clock.SetTime(7, 0);
            RunScript("wait 1.1");
            Assert.InRange(Clock.GetTotalMinutes(), 7 * 60, 7 * 60 + 1);
        }

        [Fact]
        public void QuestCommands_DriveTheQuestAndItsFunctionsReadIt()
        {
            // One Mackerel quest is started and the Cannery quest is given stage 10 and objective
            // 1. The two functions then read the Cannery quest back into runner variables.
            Run(Shipped("FisherMenu", "<<quest_start SQ_Mackerel").Concat(Shipped("FisherCannery", "<<quest_set_stage SQ_Cannery 10", "<<quest_set_objective SQ_Cannery 1 Completed"))
                .Append("<<set $Stage to quest_get_stage(\"SQ_Cannery\")>>").Append("<<set $Status to quest_get_status(\"SQ_Cannery\")>>").ToArray());
            Assert.Equal(QuestStatus.InProgress, Quests.GetQuestStatus(Assets.MackerelQuest));
            // Yarn numbers come back as floats, so stage 10 reads as 10f. The status comes back as
            // the enum name written as a string.
            Assert.Equal((10f, "InProgress"), (Var("$Stage").AsNumber, Var("$Status").AsString));
            Assert.Equal(ObjectiveStatus.Completed, Quests.GetObjectiveStatus(Quests.TrackedQuests.First(q => q.id == Assets.CanneryQuest), 1));
            // The first FisherCannery line opening with "<<quest_complete" must complete the
            // Cannery quest, and the cancel line must move the Mackerel quest to Cancelled.
            Run(Shipped("FisherCannery", "<<quest_complete").Concat(Shipped("FisherMenu", "<<quest_cancel SQ_Mackerel")).ToArray());
            Assert.Equal(QuestStatus.Completed, Quests.GetQuestStatus(Assets.CanneryQuest));
            Assert.Equal(QuestStatus.Cancelled, Quests.GetQuestStatus(Assets.MackerelQuest));
        }

        [Fact]
        public void BelongingAndTutorialCommands_GiveTakeStartAndComplete()
        {
            // $Has is set in the same batch, right after the give line runs. The wait and the
            // Enter tap come before the belongings list is checked.
            Run(Shipped("GraceDelivery", "<<belonging_give Pockets").Append("<<set $Has to belonging_has(\"Player\", 1)>>").ToArray());
            RunScript("wait 0.6", "tap <Keyboard>/enter");
            Assert.Contains(Global.belongings, b => b.StringId == "Pockets");
            Assert.True(Var("$Has").AsBool);
            // The shipped remove line must take Pockets out of the global belongings again.
            Run(Shipped("GraceOrders", "<<belonging_remove"));
            Assert.DoesNotContain(Global.belongings, b => b.StringId == "Pockets");

            Run(Shipped("FisherCannery", "<<tutorial_start sprint"));
            Assert.True(Tutorials.IsTutorialActive("sprint"));
        }

        [Fact]
        public void NpcCommands_TurnEmoteRunBlackboardsAndTouchInventoryAndShoppingList()
        {
            var gfx = Fisher.HumanCommonGfx;
            // Single direction words map to unit vectors. "up right" must give the normalized
            // diagonal, about (0.707, 0.707).
            Run("<<face_at Fisher left>>");
            Assert.Equal(Vector2.left, gfx.FacingDirection);
            Run("<<face_at Fisher up right>>");
            Assert.Equal(new Vector2(1, 1).normalized, gfx.FacingDirection);
            // The shipped "towards Player" line must leave a negative x facing, so the test relies
            // on the player standing to the Fisher's left.
            Run(Shipped("FisherCannery", "<<face_at Fisher towards Player"));
            Assert.True(gfx.FacingDirection.x < 0);
            var emote = Fisher.transform.Find("Emote").gameObject;
            Run(Shipped("FisherCannery", "<<emote_start Fisher"));
            Assert.True(emote.activeSelf && emote.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Heart"));
            // Running blackboard_run twice must leave FisherFavours at 2, one per run.
            Run(Shipped("FisherCannery", "<<emote_stop Fisher", "<<blackboard_run Fisher", "<<blackboard_run Fisher"));
            Assert.False(emote.activeSelf);
            Assert.Equal(2, Global.Blackboard.GetValue("FisherFavours"));

            // Giving 2 soda and removing 1 leaves 1. item_can_give returns 1 when 1 milk fits the
            // Fisher's inventory and 0 for 500, since "all" needs the whole quantity to fit.
            Run(Shipped("FisherMenu", "<<item_give Fisher item_soda 2", "<<item_remove Fisher item_soda 1")
                .Concat(new[] { "<<set $Count to item_get_count(\"Fisher\", \"item_soda\")>>", "<<set $Fits to item_can_give(\"Fisher\", \"item_milk\", 1, \"all\")>>",
                    "<<set $Floods to item_can_give(\"Fisher\", \"item_milk\", 500, \"all\")>>" }).ToArray());
            Assert.Equal(1, Fisher.InventoryHolder.Inventory.GetItemCount(Assets.Soda));
            Assert.Equal((1f, 1f, 0f), (Var("$Count").AsNumber, Var("$Fits").AsNumber, Var("$Floods").AsNumber));

            // Adding soda twice must accumulate to 4. Subtracting 1 milk must leave milk at 0.
            Run(Shipped("FisherMenu", "<<shopping_list Fisher add item_soda 2", "<<shopping_list Fisher add item_soda 2", "<<shopping_list Fisher sub item_milk 1")
                .Append("<<set $Soda to shopping_list_count(\"Fisher\", \"item_soda\")>>").ToArray());
            var list = Fisher.GetComponent<Customer>().ShoppingList;
            Assert.Equal((4, 0), (list.GetWantedQuantity(Assets.Soda), list.GetWantedQuantity(Assets.Milk)));
            Assert.Equal(4f, Var("$Soda").AsNumber);
            // set overwrites the wanted amount, so 4 becomes 1.
            Run("<<shopping_list Fisher set item_soda 1>>");
            Assert.Equal(1, list.GetWantedQuantity(Assets.Soda));
        }

        [Fact]
        public void PlayerItemCommands_SelectReadAndUseTheHeldStack()
        {
            // A shelf item and three milk are added to the player's inventory, so both the
            // commercial and the placeable item types can be read.
            var holder = PlayerController.Instance.InventoryHolder;
            holder.Inventory.Add(new ItemStack(Assets.ShelfItem, 1));
            holder.Inventory.Add(new ItemStack(Assets.Milk, 3));
            // Selecting milk and then running the shipped highlighted-remove line must take one
            // milk off the selected stack, so 3 becomes 2.
            Run(Shipped("FisherMenu", "<<item_select item_milk").Concat(new[] { "<<set $Id to item_highlighted_id()>>", "<<set $Type to item_highlighted_type()>>" })
                .Concat(Shipped("FisherMenu", "<<item_highlighted_remove")).ToArray());
            Assert.Equal(("item_milk", "CommercialItem"), (Var("$Id").AsString, Var("$Type").AsString));
            Assert.Equal(2, holder.GetSelectedItemStack().Quantity);
            // Removing the last 2 milk empties the stack, so the id reads "Empty". Selecting
            // SmallShelf then must report a PlaceableItem.
            Run("<<item_highlighted_remove 2>>", "<<set $Id to item_highlighted_id()>>", "<<item_select SmallShelf>>",
                "<<set $Type to item_highlighted_type()>>");
            Assert.Equal(("Empty", "PlaceableItem"), (Var("$Id").AsString, Var("$Type").AsString));

            // The UI is hidden first so that inventory_show has a visible change to make.
            UIHider.UisAreVisible = false;
            InventoryManagerUI.Instance.HideUI(true);
            Run(Shipped("GraceDelivery", "<<inventory_show"));
            Assert.True(UIHider.UisAreVisible);
            // The inventory group reaches full alpha only after a wait. A check made right after
            // the command would not be enough.
            RunScript("wait 1");
            Assert.Equal(1f, GameObject.Find("HUD/Inventory").GetComponent<CanvasGroup>().alpha);
        }

        [Fact]
        public void AffordFunctions_WeighThePriceAgainstTheMoney()
        {
            // The player's money is set to 50 so that one shelf is affordable and two are not.
            var money = Assets.Get<IntVariable>("PlayerMoney");
            money.Value = 50;
            Run("<<set $A to item_can_afford(\"SmallShelf\", 1, 1)>>", "<<set $B to item_can_afford(\"SmallShelf\", 2, 1)>>",
                "<<set $C to item_can_give_and_afford(\"Fisher\", \"SmallShelf\", 1, \"all\")>>",
                "<<set $D to item_can_give_and_afford(\"Fisher\", \"SmallShelf\", 2, \"partially\")>>");
            // Results come back as 1 or 0. Both "all" with 1 and "partially" with 2 go through
            // item_can_give_and_afford, and only the single shelf passes.
            Assert.Equal((1f, 0f, 1f, 0f), (Var("$A").AsNumber, Var("$B").AsNumber, Var("$C").AsNumber, Var("$D").AsNumber));
        }

        [Fact]
        public void WorldCommands_UnlockWaresSetBottlesDirtWallsExitsTradesAndDeliveries()
        {
            // Milk is removed first, so the shipped "wares_available add" line must put it back.
            Global.AvailableItemsId.Remove("item_milk");
            Run(Shipped("GraceMenu", "<<wares_available add").Concat(Shipped("FisherMenu", "<<bottles_set_spawn")).ToArray());
            Assert.Contains("item_milk", Global.AvailableItemsId);
            Assert.True(Assets.Milk.AvailableOnShoppingLists);
            // The shipped bottles_set_spawn line must set the bottle spawn level to 2.
            Assert.Equal(2, Global.bottleSpawnLvlVar.Value);
            Run("<<wares_available remove item_milk>>");
            Assert.DoesNotContain("item_milk", Global.AvailableItemsId);

            // Each manager is given the shared asset it reads, so the commands and the managers
            // act on the same variable or collection.
            var dirt = Manager<DirtSpawnSystem>(("allowDirtSpawn", Assets.Get<BoolVariable>("AllowDirtSpawn")));
            var walls = Manager<WallablePreviewSystem>(("wallableAreasInScene", Assets.Get<WallableAreaCollection>("WallableAreasInScene")));
            var exit = Manager<ShopLevelExit>(("shopStatusVar", Assets.Get<ShopStatusVariable>("ShopStatus")));
            // The truck manager is built inactive and then disabled, with an empty exit list, so
            // that activating it does not run its update. Only its LevelExits list is used here.
            var truck = Object.FindObjectOfType<TruckDeliveryManager>();
            if (!truck)
            {
                var truckObject = new GameObject("Truck");
                truckObject.SetActive(false);
                truck = truckObject.AddComponent<TruckDeliveryManager>();
                truck.enabled = false;
                truck.LevelExits = new List<ShopLevelExit>();
                truckObject.SetActive(true);
            }
            truck.LevelExits.Add(exit);
            var deliveries = Manager<DeliveryManager>();
            // These four shipped lines run as one batch: dirt spawning, wall areas, the exit lock
            // and a delivery from Fisher to the player.
            Run(Shipped("GraceMenu", "<<dirt_allow_spawn", "<<wallableareas_show true").Concat(Shipped("GraceDelivery", "<<exit_lock"))
                .Concat(Shipped("FisherMenu", "<<item_deliver Fisher Player item_milk")).ToArray());
            Assert.True(dirt.DirtSpawningAllowed);
            Assert.True(walls.isShowing);
            // A locked exit must also have its GameObject deactivated.
            Assert.True(exit.doorLocked && !exit.gameObject.activeSelf);
            // Reflection reads the private pending list. The newest entry must be Fisher sending 4
            // milk.
            var delivery = ((List<DeliveryManager.Delivery>)deliveries.GetField("pendingDeliveries")).Last();
            Assert.Equal(("Fisher", "item_milk", 4), (delivery.senderName, delivery.itemId, delivery.quantity));

            var trade = Manager<TradeDealUI>();
            // trade_show must open the trade UI and hold the dialogue. $After can only be set once
            // the UI is closed.
            Run(Shipped("FisherMenu", "<<trade_set_level Fisher")[0], "<<set $Level to trade_get_level(\"Fisher\")>>",
                "<<set $Perks to perks_unlocked_amount(\"fisher\")>>", Shipped("FisherMenu", "<<trade_show")[0], "<<set $After to true>>");
            Assert.Equal((1f, 1f), (Var("$Level").AsNumber, Var("$Perks").AsNumber));
            Assert.True(trade.IsOpen && Runner.IsDialogueRunning);
            trade.Close();
            // After Close and a short wait, the runner must have gone on past trade_show to set
            // $After.
            RunScript("wait 0.1");
            Assert.True(Var("$After").AsBool);
        }

        [Fact]
        public void CutsceneCommands_MoveTheCameraTargetAndTheFisher_AndMarkersHoldTheBox()
        {
            const string line = "Fisher: Look over there.";
            // Each batch ends on a spoken line, so the runner stops on text with the cutscene
            // still started while the checks read the camera and target.
            Run(Shipped("FisherMenu", "<<cutscene_start Pier", "<<cutscene_zoom", "<<cutscene_target 0").Append(line).ToArray());
            // cutscene_zoom must leave the normal camera on and the wide one off.
            Assert.True(Cutscenes.normalCam.enabled && !Cutscenes.wideCam.enabled);
            Assert.Equal((Vector2)PlayerController.Instance.transform.position, (Vector2)Cutscenes.targetObj.position);
            // Target 3 together with camera point 1 must put the target at (9, -5). The next point
            // after that must move it to (6, -4).
            Run(Shipped("FisherMenu", "<<cutscene_target 3", "<<cutscene_set_point 1").Append(line).ToArray());
            Assert.Equal(new Vector2(9, -5), (Vector2)Cutscenes.targetObj.position);
            Run(Shipped("FisherMenu", "<<cutscene_next_point").Append(line).ToArray());
            Assert.Equal(new Vector2(6, -4), (Vector2)Cutscenes.targetObj.position);
            // Target 4 must follow the Fisher. Marker B runs before the shipped marker A, so the
            // blocking string reads "BA", in run order.
            Run(new[] { "<<cutscene_target 4>>", "<<marker B>>" }.Concat(Shipped("FisherMenu", "<<marker A", "<<marker_block", "<<cutscene_npc_move Fisher ToPier"))
                .Append(line).ToArray());
            Assert.Equal((Vector2)Fisher.transform.position, (Vector2)Cutscenes.targetObj.position);
            Assert.Equal("BA", Cutscenes.markersBlocking);
            Assert.True(SingletonFindableMonobehavior<DialogueContainerUI>.Instance.blockedByMarker);
            var start = Fisher.transform.position;
            RunScript("wait 1");
            // Within one second, the shipped move along ToPier must carry the Fisher to the right
            // and down.
            Assert.True(Fisher.transform.position.x > start.x && Fisher.transform.position.y < start.y);
            Run(Shipped("FisherMenu", "<<marker_unblock").Append(line).ToArray());
            Assert.False(SingletonFindableMonobehavior<DialogueContainerUI>.Instance.blockedByMarker);
            // Stopping the runner must also end the cutscene within 0.1 seconds.
            Reset();
            RunScript("wait 0.1");
            Assert.False(Cutscenes.CutsceneIsPlaying());

            Run("<<textspeed_mul 2>>");
            var ui = (YarnToQuatabexDialogueUI)Runner.dialogueUI;
            Assert.Equal(2f, ui.textSpeedMultiplier);
            // The word "instant" maps to positive infinity, and "default" maps back to 1.
            Run(Shipped("FisherSmallTalk", "<<textspeed_mul instant"));
            Assert.Equal(float.PositiveInfinity, ui.textSpeedMultiplier);
            Run(Shipped("FisherSmallTalk", "<<textspeed_mul default"));
            Assert.Equal(1f, ui.textSpeedMultiplier);
        }

        [Fact]
        public void SoundMusicAndAchievementCommands()
        {
            // The sound and music commands print "[sound]" and the event path to Output, and that
            // printed text is what these checks match.
            Run(Shipped("FisherCannery", "<<sound_play", "<<achievement_unlock").Concat(Shipped("GraceMenu", "<<music_switch shop")).ToArray());
            Assert.Contains("[sound] event:/SFX/Environment/PipesGush", Output.ToString());
            Assert.Contains("[sound] event:/Music/Shop", Output.ToString());
            Assert.Equal("shop", SingletonFindableMonobehavior<MusicManager>.Instance.CurrentTrack);
            Assert.True(SingletonFindableMonobehavior<AchievementManager>.Instance.IsUnlocked("cannery_pipes"));
            // "none" clears the current track to an empty string.
            Run(Shipped("FisherCannery", "<<sound_stop").Append("<<music_switch none>>").ToArray());
            Assert.Equal("", SingletonFindableMonobehavior<MusicManager>.Instance.CurrentTrack);
        }

        [Fact]
        public void TeleportAndIntroCommands_MoveThePlayerAndDriveTheBusOff()
        {
            // The intro flag is set first so that the dropoff and end commands have an intro to
            // act on.
            Cutscenes.intro = true;
            Run(Shipped("Intro", "<<intro_dropoff"));
            RunScript("wait 1");
            // Within one second, the bus must have driven left past x = -6.
            Assert.True(GameObject.Find("Bus").transform.position.x < -6);
            Run(Shipped("Intro", "<<intro_end"));
            // intro_end must remove the bus and clear the intro flag.
            Assert.Null(GameObject.Find("Bus"));
            Assert.False(Cutscenes.intro);
            Run(Shipped("Intro", "<<intro_cliffs", "<<intro_tunnel"));
            Run(Shipped("FisherMenu", "<<teleport"));
            RunScript("wait 2");
            // Two seconds after the shipped teleport line, the level manager must be in the
            // player's camper.
            Assert.Equal(Scenes.PlayerCamper, SingletonFindableMonobehavior<LevelManager>.Instance.CurrentLevelName);
        }

        [Fact]
        public void IntroSceneryCommands_SwitchTheMenusBusRide()
        {
            // Escape and the main menu button lead to the menu's bus ride. The four-second wait
            // lets it load.
            RunScript("tap <Keyboard>/escape", "click MainMenuButton", "wait 4");
            var ride = SingletonFindableMonobehavior<BackgroundScroller>.Instance;
            var cliffs = Make("Cliffs");
            var terminal = Make("Terminal");
            // Two fresh objects stand in the scroller's private scenery fields, so the test can
            // see which one each command shows.
            ride.SetField("transitionScenery", cliffs).SetField("terminalScenery", terminal);
            Run(Shipped("Intro", "<<intro_cliffs"));
            // intro_cliffs must show the cliffs and hide the terminal, and intro_tunnel must do
            // the reverse.
            Assert.True(cliffs.activeSelf && !terminal.activeSelf);
            Run(Shipped("Intro", "<<intro_tunnel"));
            Assert.True(terminal.activeSelf && !cliffs.activeSelf);
        }

        [Fact]
        public void CrateAndPlaceableCommands_SpawnIntoTheNamedArea()
        {
            // The crates need the small shop's named areas, so the test enters that level at its
            // entrance.
            EnterLevel(Scenes.ShopSmall + "@ShopEntrance");
            int placed = 0;
            // Every placed crate or placeable raises this event. Three crate lines and one
            // placeable line must count 4.
            Assets.Get<PlaceableGameEvent>("PlaceablePlaced").AddListener(_ => placed++);
            Run(Shipped("GraceMenu", "<<crate_spawn item_soda 10 in TruckDeliveryArea", "<<crate_spawn item_milk").Append("<<crate_spawn empty default in TruckDeliveryArea>>")
                .Concat(Shipped("GraceMenu", "<<placeable_spawn")).ToArray());
            Assert.Equal(4, placed);
            // Unity appends "(Clone)" to instantiated prefab names, so the milk crate must be a
            // CoolerBox instance.
            Assert.Equal("CoolerBox(Clone)", Object.FindObjectsOfType<CratePlaceable>().Single(c => c.Contents?.Item == Assets.Milk).name);
            // The shipped soda line asks for 10, and one crate's shelf must hold a stack of
            // exactly 10.
            Assert.Contains(Object.FindObjectsOfType<CratePlaceable>(), c => c.GetComponent<Shelf>()?.EntityItem?.ItemStack?.Quantity == 10);
        }
    }
}
