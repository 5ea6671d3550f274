using System.Collections.Generic;
using System.Linq;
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
        static readonly string[] NoParameters =
        {
            "screenshake_stop", "clock_pause", "clock_resume", "sound_stop", "inventory_show", "dirt_allow_spawn", "marker_block",
            "marker_unblock", "cutscene_next_point", "intro_cliffs", "intro_tunnel", "intro_dropoff", "intro_end", "cannery_open_pipes",
        };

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

        static GlobalDataManager Global => SingletonFindableMonobehavior<GlobalDataManager>.Instance;

        public YarnCommandTests()
        {
            SkipIntro();
            Assets.RegisterShop();
        }

        /// <summary>The scene's manager of that kind, or a new one (their scenes belong to the shop's levels).</summary>
        static T Manager<T>(params (string field, object value)[] fields) where T : MonoBehaviour
        {
            var found = Object.FindObjectOfType<T>();
            if (found) return found;
            var go = new GameObject(typeof(T).Name);
            go.SetActive(false);
            var manager = go.AddComponent<T>();
            foreach (var (field, value) in fields) manager.SetField(field, value);
            go.SetActive(true);
            return manager;
        }

        static void Reset()
        {
            Runner.Stop();
            Runner.Clear();
        }

        [Fact]
        public void EveryCommand_TurnsAwayTheWrongNumberOfParameters_AndBadValues()
        {
            var calls = NoParameters.Select(c => ($"<<{c} extra>>", "Invalid number of parameters"))
                .Concat(WithParameters.Select(c => ($"<<{c}>>", "Invalid number of parameters")))
                .Concat(new[]
                {
                    ("<<screenshake loud>>", "Cannot parse amplitude"), ("<<screenshake 1 long>>", "Cannot parse sustainTime"),
                    ("<<screenshake_start loud>>", "Cannot parse amplitude"), ("<<textspeed_mul fast>>", "either a float number"),
                    ("<<crate_spawn Apples 2 on Pier>>", "expected to be the literal value \"in\""),
                    ("<<crate_spawn Apples 2 in Nowhere>>", "Could not find named area called: Nowhere"),
                    ("<<shopping_list Fisher swap Apples 1>>", "Invalid subcommand"), ("<<wares_available lend Apples>>", "Invalid usage"),
                    ("<<face_at Nobody up>>", "Could not find NPC named \"Nobody\""), ("<<emote_start Nobody Heart>>", "Could not find NPC"),
                    ("<<blackboard_run Nobody>>", "Could not find NPC"), ("<<placeable_spawn Placeables/Plant at Pier>>", "literal \"in\""),
                    ("<<trade_set_level Nobody 2>>", "No vendor with such name: Nobody"), ("<<cutscene_start Departure>>", "Invalid cutscene name"),
                    ("<<set $x to quest_get_stage()>>", "expects 1 parameters, got 0"),
                });
            var missed = new List<string>();
            foreach (var (call, error) in calls)
            {
                int before = Output.ToString().Length;
                Run(call);
                var printed = Output.ToString()[before..];
                if (!printed.Contains(error) || printed.Contains("Exception")) missed.Add($"{call}: {printed}");
                Reset();
            }
            Assert.Empty(missed);
        }

        [Fact]
        public void ClockCommands_SetPauseResumeAndSimulateTheTime()
        {
            Run("<<time_set 9 30>>", "<<clock_pause>>");
            RunScript("wait 5");
            Assert.Equal(9 * 60 + 30, Clock.GetTotalMinutes());
            Assert.True(Clock.IsPaused);
            Run("<<clock_resume>>", "<<time_simulate 12 0 1>>");
            Assert.False(Clock.IsPaused);
            RunScript("wait 1.5");
            Assert.InRange(Clock.GetTotalMinutes(), 12 * 60, 12 * 60 + 2);
        }

        [Fact]
        public void QuestCommands_DriveTheQuestAndItsFunctionsReadIt()
        {
            Run("<<quest_start SQ_Mackerel>>", "<<quest_set_stage SQ_Cannery 10>>", "<<quest_set_objective SQ_Cannery 1 Completed>>",
                "<<set $Stage to quest_get_stage(\"SQ_Cannery\")>>", "<<set $Status to quest_get_status(\"SQ_Cannery\")>>");
            Assert.Equal(QuestStatus.InProgress, Quests.GetQuestStatus(Assets.MackerelQuest));
            Assert.Equal((10f, "InProgress"), (Var("$Stage").AsNumber, Var("$Status").AsString));
            Assert.Equal(ObjectiveStatus.Completed, Quests.GetObjectiveStatus(Quests.TrackedQuests.First(q => q.id == Assets.CanneryQuest), 1));
            Run("<<quest_complete SQ_Cannery>>", "<<quest_cancel SQ_Mackerel>>");
            Assert.Equal(QuestStatus.Completed, Quests.GetQuestStatus(Assets.CanneryQuest));
            Assert.Equal(QuestStatus.Cancelled, Quests.GetQuestStatus(Assets.MackerelQuest));
        }

        [Fact]
        public void BelongingAndTutorialCommands_GiveTakeStartAndComplete()
        {
            Run("<<belonging_give Pockets>>", "<<set $Has to belonging_has(\"Player\", 1)>>");
            RunScript("wait 0.6", "tap <Keyboard>/enter");
            Assert.Contains(Global.belongings, b => b.StringId == "Pockets");
            Assert.True(Var("$Has").AsBool);
            Run("<<belonging_remove pockets>>");
            Assert.DoesNotContain(Global.belongings, b => b.StringId == "Pockets");

            Run("<<tutorial_start sprint>>");
            Assert.True(Tutorials.IsTutorialActive("sprint"));
            Run("<<tutorial_complete sprint>>");
            Assert.True(Tutorials.IsTutorialComplete("sprint"));
        }

        [Fact]
        public void NpcCommands_TurnEmoteRunBlackboardsAndTouchInventoryAndShoppingList()
        {
            var gfx = Fisher.HumanCommonGfx;
            Run("<<face_at Fisher left>>");
            Assert.Equal(Vector2.left, gfx.FacingDirection);
            Run("<<face_at Fisher up right>>");
            Assert.Equal(new Vector2(1, 1).normalized, gfx.FacingDirection);
            Run("<<face_at Fisher towards Player>>");
            Assert.True(gfx.FacingDirection.x < 0);
            var emote = Fisher.transform.Find("Emote").gameObject;
            Run("<<emote_start Fisher Heart>>");
            Assert.True(emote.activeSelf && emote.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Heart"));
            Run("<<emote_stop Fisher>>", "<<blackboard_run Fisher>>", "<<blackboard_run Fisher>>");
            Assert.False(emote.activeSelf);
            Assert.Equal(2, Global.Blackboard.GetValue("FisherFavours"));

            Run("<<item_give Fisher Apples 3>>", "<<item_remove Fisher Apples 1>>", "<<set $Count to item_get_count(\"Fisher\", \"Apples\")>>",
                "<<set $Fits to item_can_give(\"Fisher\", \"Milk\", 1, \"all\")>>", "<<set $Floods to item_can_give(\"Fisher\", \"Milk\", 500, \"all\")>>");
            Assert.Equal(2, Fisher.InventoryHolder.Inventory.GetItemCount(Assets.Apples));
            Assert.Equal((2f, 1f, 0f), (Var("$Count").AsNumber, Var("$Fits").AsNumber, Var("$Floods").AsNumber));

            Run("<<shopping_list Fisher add Soda 2>>", "<<shopping_list Fisher add Soda 1>>", "<<shopping_list Fisher sub Milk 4>>",
                "<<set $Soda to shopping_list_count(\"Fisher\", \"Soda\")>>");
            var list = Fisher.GetComponent<Customer>().ShoppingList;
            Assert.Equal((3, 0), (list.GetWantedQuantity(Assets.Soda), list.GetWantedQuantity(Assets.Milk)));
            Assert.Equal(3f, Var("$Soda").AsNumber);
            Run("<<shopping_list Fisher set Soda 1>>");
            Assert.Equal(1, list.GetWantedQuantity(Assets.Soda));
        }

        [Fact]
        public void PlayerItemCommands_SelectReadAndUseTheHeldStack()
        {
            var holder = PlayerController.Instance.InventoryHolder;
            holder.Inventory.Add(new ItemStack(Assets.ShelfItem, 1));
            holder.Inventory.Add(new ItemStack(Assets.Apples, 3));
            Run("<<item_select Apples>>", "<<set $Id to item_highlighted_id()>>", "<<set $Type to item_highlighted_type()>>",
                "<<item_highlighted_remove 1>>");
            Assert.Equal(("Apples", "CommercialItem"), (Var("$Id").AsString, Var("$Type").AsString));
            Assert.Equal(2, holder.GetSelectedItemStack().Quantity);
            Run("<<item_highlighted_remove 2>>", "<<set $Id to item_highlighted_id()>>", "<<item_select SmallShelf>>",
                "<<set $Type to item_highlighted_type()>>");
            Assert.Equal(("Empty", "PlaceableItem"), (Var("$Id").AsString, Var("$Type").AsString));

            UIHider.UisAreVisible = false;
            InventoryManagerUI.Instance.HideUI(true);
            Run("<<inventory_show>>");
            Assert.True(UIHider.UisAreVisible);
            RunScript("wait 1");
            Assert.Equal(1f, GameObject.Find("HUD/Inventory").GetComponent<CanvasGroup>().alpha);
        }

        [Fact]
        public void AffordFunctions_WeighThePriceAgainstTheMoney()
        {
            var money = Assets.Get<IntVariable>("PlayerMoney");
            money.Value = 50;
            Run("<<set $A to item_can_afford(\"SmallShelf\", 1, 1)>>", "<<set $B to item_can_afford(\"SmallShelf\", 2, 1)>>",
                "<<set $C to item_can_give_and_afford(\"Fisher\", \"SmallShelf\", 1, \"all\")>>",
                "<<set $D to item_can_give_and_afford(\"Fisher\", \"SmallShelf\", 2, \"partially\")>>");
            Assert.Equal((0f, 1f, 1f, 0f), (Var("$A").AsNumber, Var("$B").AsNumber, Var("$C").AsNumber, Var("$D").AsNumber));
        }

        [Fact]
        public void WorldCommands_UnlockWaresSetBottlesDirtWallsExitsTradesAndDeliveries()
        {
            Run("<<wares_available add Apples>>", "<<bottles_set_spawn 1>>");
            Assert.Contains("Apples", Global.AvailableItemsId);
            Assert.True(Assets.Apples.AvailableOnShoppingLists);
            Assert.Equal((1, Clock.dayCount), (Global.bottleSpawnLvlVar.Value, Global.dayBottlesUnlockedVar.Value));
            Run("<<wares_available remove Apples>>");
            Assert.DoesNotContain("Apples", Global.AvailableItemsId);

            var dirt = Manager<DirtSpawnSystem>(("allowDirtSpawn", Assets.Get<BoolVariable>("AllowDirtSpawn")));
            var walls = Manager<WallablePreviewSystem>(("wallableAreasInScene", Assets.Get<WallableAreaCollection>("WallableAreasInScene")));
            var exit = Manager<ShopLevelExit>(("shopStatusVar", Assets.Get<ShopStatusVariable>("ShopStatus")));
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
            Run("<<dirt_allow_spawn>>", "<<wallableareas_show true>>", "<<exit_lock true>>", "<<item_deliver Fisher Player Milk 4>>");
            Assert.True(dirt.DirtSpawningAllowed);
            Assert.True(walls.isShowing);
            Assert.True(exit.doorLocked && !exit.gameObject.activeSelf);
            var delivery = deliveries.PendingDeliveries.Last();
            Assert.Equal(("Fisher", "Milk", 4), (delivery.senderName, delivery.itemId, delivery.quantity));

            Global.TradeDealsData["Fisher"] = new GlobalDataManager.TradeDealData();
            Global.TradePerks["Bait"] = new TradePerk { perkId = "Bait", vendorName = "Fisher", level = 2 };
            var trade = Manager<TradeDealUI>();
            Run("<<trade_set_level Fisher 2>>", "<<set $Level to trade_get_level(\"Fisher\")>>", "<<set $Perks to perks_unlocked_amount(\"fisher\")>>",
                "<<trade_show Fisher>>", "<<set $After to true>>");
            Assert.Equal((2f, 1f), (Var("$Level").AsNumber, Var("$Perks").AsNumber));
            Assert.True(trade.IsOpen && Runner.IsDialogueRunning);
            trade.Close();
            RunScript("wait 0.1");
            Assert.True(Var("$After").AsBool);
        }

        [Fact]
        public void CutsceneCommands_MoveTheCameraTargetAndTheFisher_AndMarkersHoldTheBox()
        {
            const string line = "Fisher: Look over there.";
            Run("<<cutscene_start Arrival>>", "<<cutscene_zoom 0>>", "<<cutscene_target 0>>", line);
            var cutscene = Cutscenes.currentCutscene;
            Assert.True(Cutscenes.closeCam.enabled && !Cutscenes.wideCam.enabled);
            Assert.Equal((Vector2)PlayerController.Instance.transform.position, (Vector2)Cutscenes.targetObj.position);
            Run("<<cutscene_target 1>>", "<<cutscene_set_point 1>>", line);
            Assert.Equal((Cutscene.CameraTargetMode.Point, 1), (cutscene.TargetMode, cutscene.CameraPointIndex));
            Assert.Equal(new Vector2(0, 3), (Vector2)Cutscenes.targetObj.position);
            Run("<<cutscene_next_point>>", line);
            Assert.Equal(0, cutscene.CameraPointIndex);
            Run("<<cutscene_target 4>>", "<<marker A>>", "<<marker B>>", "<<marker_block>>", "<<cutscene_npc_move Fisher ToPier>>", line);
            Assert.Equal(Cutscene.CameraTargetMode.Speaker, cutscene.TargetMode);
            Assert.Equal("AB", Cutscenes.markersBlocking);
            Assert.True(SingletonFindableMonobehavior<DialogueContainerUI>.Instance.blockedByMarker);
            var start = Fisher.transform.position;
            RunScript("wait 1");
            Assert.True(Fisher.transform.position.x > start.x && Fisher.transform.position.y < start.y);
            Run("<<marker_unblock>>", line);
            Assert.False(SingletonFindableMonobehavior<DialogueContainerUI>.Instance.blockedByMarker);
            Reset();
            RunScript("wait 0.1");
            Assert.False(Cutscenes.CutsceneIsPlaying());

            Run("<<textspeed_mul 2>>");
            var ui = (YarnToQuatabexDialogueUI)Runner.dialogueUI;
            Assert.Equal(2f, ui.textSpeedMultiplier);
            Run("<<textspeed_mul instant>>");
            Assert.Equal(float.PositiveInfinity, ui.textSpeedMultiplier);
            Run("<<textspeed_mul default>>");
            Assert.Equal(1f, ui.textSpeedMultiplier);
        }

        [Fact]
        public void SoundMusicAndAchievementCommands()
        {
            Run("<<sound_play event:/SFX/Gulls>>", "<<music_switch harbour>>", "<<achievement_unlock gulls>>");
            Assert.Contains("[sound] event:/SFX/Gulls", Output.ToString());
            Assert.Contains("[sound] event:/Music/Harbour", Output.ToString());
            Assert.Equal("harbour", SingletonFindableMonobehavior<MusicManager>.Instance.CurrentTrack);
            Assert.True(SingletonFindableMonobehavior<AchievementManager>.Instance.IsUnlocked("gulls"));
            Run("<<sound_stop>>", "<<music_switch none>>");
            Assert.Equal("", SingletonFindableMonobehavior<MusicManager>.Instance.CurrentTrack);
        }

        [Fact]
        public void TeleportAndIntroCommands_MoveThePlayerAndDriveTheBusOff()
        {
            Cutscenes.intro = true;
            Run("<<intro_dropoff>>");
            RunScript("wait 1");
            Assert.True(GameObject.Find("Bus").transform.position.x < -6);
            Run("<<intro_end>>");
            Assert.Null(GameObject.Find("Bus"));
            Assert.False(Cutscenes.intro);
            Run("<<intro_cliffs>>", "<<intro_tunnel>>");
            Run("<<teleport PlayerCamper@Bed>>");
            RunScript("wait 2");
            Assert.Equal(Scenes.PlayerCamper, SingletonFindableMonobehavior<LevelManager>.Instance.CurrentLevelName);
        }

        [Fact]
        public void IntroSceneryCommands_SwitchTheMenusBusRide()
        {
            RunScript("tap <Keyboard>/escape", "click MainMenuButton", "wait 4");
            var ride = SingletonFindableMonobehavior<BackgroundScroller>.Instance;
            var cliffs = Make("Cliffs");
            var terminal = Make("Terminal");
            ride.SetField("transitionScenery", cliffs).SetField("terminalScenery", terminal);
            Run("<<intro_cliffs>>");
            Assert.True(cliffs.activeSelf && !terminal.activeSelf);
            Run("<<intro_tunnel>>");
            Assert.True(terminal.activeSelf && !cliffs.activeSelf);
        }

        [Fact]
        public void CrateAndPlaceableCommands_SpawnIntoTheNamedArea()
        {
            EnterLevel(Scenes.ShopSmall + "@ShopEntrance");
            var area = Make("Storeroom", typeof(NamedArea));
            area.transform.position = new Vector3(-5, 2, 0);
            area.GetComponent<NamedArea>().SetField("size", new Vector2(2, 2));
            int placed = 0;
            Assets.Get<PlaceableGameEvent>("PlaceablePlaced").AddListener(_ => placed++);
            Run("<<crate_spawn Apples 6 in Storeroom>>", "<<crate_spawn empty default in Storeroom>>", "<<placeable_spawn Placeables/Plant in Storeroom>>");
            Assert.Equal(3, placed);
            Assert.Contains(Object.FindObjectsOfType<CratePlaceable>(), c => c.GetComponent<Shelf>()?.EntityItem?.ItemStack?.Quantity == 6);
        }
    }
}
