/*
 * Drives a booted game with scripted key presses, waits and clicks. Each test then checks the
 * player's position, the inventory, shelf counts, the logged output and the lines of the screen
 * dump. EnterShop always boots and enters the small shop. EnterOutside boots only when no level
 * manager exists, so it can bring the player back to the harbour without losing state set after
 * the boot. Hold sets the held stack and OnShelf reads a shelf's count. The constructor empties
 * PersistentObjectsDB and ShowWalls resets the static wall flags, so no test relies on what an
 * earlier one left. The first group plays whole actions and the second checks the rules beneath
 * them.
 */
using System.Linq;
using System.Reflection;
using Quatabex.Core;
using Quatabex.Start;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using Xunit;

namespace Quatabex.Tests
{
    /// <summary>The player, the shop's interactions, placeables, walls and the outdoor bits, through the start's levels.</summary>
    public class PlayerShopTests : EngineTest
    {
        /// <summary>
        /// These are re-evaluated on each access, not cached, so after EngineLoop.Reset and a
        /// second boot they reach the new player and level manager.
        /// </summary>
        static PlayerController Player => PlayerController.Instance;
        static InventoryHolder Holder => Player.InventoryHolder;
        static InventoryBasic Inventory => Holder.Inventory;
        /// <summary>
        /// Unity's bool conversion of this is false when no LevelManager exists or when it was
        /// destroyed, and EnterOutside relies on that.
        /// </summary>
        static LevelManager Levels => SingletonFindableMonobehavior<LevelManager>.Instance;

        /// <summary>Each test plays a fresh game: no objects saved by an earlier test.</summary>
        public PlayerShopTests() => PersistentObjectsDB.Clear();

        /// <summary>
        /// The part after "@" picks where in the level the player arrives.
        /// </summary>
        void EnterShop()
        {
            BootStart();
            EnterLevel(Scenes.ShopSmall + "@ShopEntrance");
        }

        /// <summary>
        /// Booting only when needed lets tests come back from the camper without rebooting. That
        /// keeps values set after the first boot, such as Clock.dayCount or the fog flag.
        /// </summary>
        void EnterOutside()
        {
            if (!Levels) BootStart();
            EnterLevel(Scenes.OutsideShop + "@Demo");
            // A dialogue on arrival is read to its end.
            ReadToEnd();
        }

        /// <summary>
        /// Overwrites the slot and selects it, so the next Interact uses exactly this stack.
        /// </summary>
        static void Hold(Item item, int quantity, int slot = 0)
        {
            Inventory.SetStackInSlot(slot, new ItemStack(item, quantity));
            Holder.SelectedSlot = slot;
        }

        /// <summary>
        /// Returns 0 when there is no entity (a destroyed one also counts as false) or when its
        /// stack is null, which is how an emptied shelf reads.
        /// </summary>
        static int OnShelf(string name = "SmallShelf")
        {
            var ware = Find<Shelf>(name).EntityItem;
            return ware && ware.ItemStack != null ? ware.ItemStack.Quantity : 0;
        }

        // --- The jobs, from the start ---

        [Fact]
        public void Keys_WalkFasterSidewaysThanUpAndShiftSprints()
        {
            EnterShop();
            var start = Player.transform.position;
            // walked sums both half-second legs: its x is the sideways distance and its y the
            // upward one.
            RunScript("press <Keyboard>/d", "wait 0.5", "release <Keyboard>/d", "press <Keyboard>/w", "wait 0.5", "release <Keyboard>/w");
            var walked = Player.transform.position - start;
            // Taken before the sprint leg so that leg is measured on its own.
            float x = Player.transform.position.x;
            RunScript("press <Keyboard>/leftShift", "press <Keyboard>/d", "wait 0.5", "release <Keyboard>/d", "release <Keyboard>/leftShift");
            // With walked.x at 2.75, the upward leg must cover 1.925 to 2.2 and the sprint leg 4.4
            // to about 5.2.
            Assert.InRange(walked.x, 2.3f, 3.2f);
            Assert.InRange(walked.y / walked.x, 0.7f, 0.8f);
            Assert.InRange((Player.transform.position.x - x) / walked.x, 1.6f, 1.9f);
        }

        [Fact]
        public void Settings_ToggleTheSprintAndTurnTheShakeOff()
        {
            EnterShop();
            // Both settings are statics that outlive the test, so the finally block restores their
            // defaults even when an assert fails.
            try
            {
                var shown = RunScript("tap <Keyboard>/escape", "click SettingsButton", "click SprintModeButton", "click ScreenShakeButton", "screen");
                Assert.Contains("HUD/SettingsPanel/SprintMode: text \"Toggle sprint\"", shown);
                Assert.Contains("HUD/SettingsPanel/ScreenShake: text \"Off\"", shown);
                // With sprint set to toggle, one shift tap leaves it on, so the next walk shows
                // the dust without shift being held.
                RunScript("tap <Keyboard>/escape", "tap <Keyboard>/leftShift");
                Assert.Contains("Player/SprintDust", RunScript("press <Keyboard>/d", "wait 0.5", "screen", "release <Keyboard>/d"));
                SingletonFindableMonobehavior<ScreenShakeUtility>.Instance.Shake(5);
                // Shake is called directly, and with the shake turned off it must log nothing for
                // the camera.
                Assert.DoesNotContain("[camera] shake", Output.ToString());
            }
            finally { (PlayerController.isSprintToggle, ScreenShakeUtility.useSceenShake) = (false, true); }
        }

        [Fact]
        public void Doorways_TakeThePlayerIntoTheShopAndOutAgain()
        {
            EnterOutside();
            // The 2 s waits let each level change finish before the level name is read.
            RunScript("press <Keyboard>/w", "wait 1.8", "release <Keyboard>/w", "wait 2");
            Assert.Equal(Scenes.ShopSmall, Levels.CurrentLevelName);
            Assert.InRange(Player.transform.position.y, -4f, -3.5f);
            RunScript("press <Keyboard>/s", "wait 0.5", "release <Keyboard>/s", "wait 2");
            Assert.Equal(Scenes.OutsideShop, Levels.CurrentLevelName);
            Assert.InRange(Player.transform.position.y, 2.5f, 3f);
            // The BottlePopupUI singleton found after the round trip must belong to the outside
            // scene.
            Assert.Equal(Scenes.OutsideShop, SingletonFindableMonobehavior<BottlePopupUI>.Instance.gameObject.scene.name);
        }

        [Fact]
        public void PointingAtTheShelf_ShowsItsTooltipThePromptAndTheOutline()
        {
            EnterShop();
            Hold(Assets.Apples, 12);
            // At (-1.5, -1.1) facing up, the small shelf is in front of the player. The stand's
            // output and the later dump are joined so the asserts search both.
            var shown = Stand(-1.5f, -1.1f, "up") + RunScript("wait 1", "screen");
            Assert.Same(Find<ShelfInteraction>("SmallShelf"), InteractionSystem.Instance.SelectedFocusable);
            Assert.Contains("ShopHud/DescriptionPanel/ShelfPanel/ShelfName: text \"Small shelf\"", shown);
            Assert.Contains("ShopHud/DescriptionPanel/ShelfPanel/Capacity: text \" 0/10\"", shown);
            Assert.Contains("HUD/InteractionGlyphs/Interact/InteractText: text", shown);
            Assert.Contains("HighlightSprite: sprite SmallShelf alpha 0.5", shown);
            // Focus also swaps the shelf's material to the near outline.
            Assert.Equal("PixelOutlineNear", Find<SpriteRenderer>("SmallShelf").material.name);

            // Facing down on the same spot drops the focus, so the tooltip, the prompt and the
            // highlight must all go.
            var away = Stand(-1.5f, -1.1f, "down") + RunScript("wait 0.5", "screen");
            Assert.DoesNotContain("ShelfName", away);
            Assert.DoesNotContain("InteractText", away);
            Assert.DoesNotContain("HighlightSprite: sprite SmallShelf", away);
        }

        [Fact]
        public void Interact_StocksFiveAltStocksOne_AndInteractTakesFiveBack()
        {
            EnterShop();
            Hold(Assets.Apples, 12);
            Stand(-1.5f, -1.1f, "up");
            // E moves five of the 12 apples, leaving 5 on the shelf and 7 in the inventory.
            var five = RunScript("tap <Keyboard>/e", "wait 0.2", "screen");
            Assert.Equal(5, OnShelf());
            Assert.Equal(7, Inventory.GetItemCount(Assets.Apples));
            Assert.Contains("SmallShelf/EntityItem - Apples: sprite Apples", five);
            Assert.Contains("SmallShelf/EntityItem - Apples/Quantity: text \"5\"", five);
            // Q stocks a single apple, giving 6 on the shelf and 6 in hand.
            RunScript("tap <Keyboard>/q", "wait 0.2");
            Assert.Equal(6, OnShelf());

            // Selecting slot 1 moves the selection off the apples. E then takes five back: the
            // shelf goes from 6 to 1 and the inventory from 6 to 11.
            Holder.SelectedSlot = 1;
            RunScript("tap <Keyboard>/e", "wait 0.2");
            Assert.Equal(1, OnShelf());
            Assert.Equal(11, Inventory.GetItemCount(Assets.Apples));
            // Taking the last apple removes the EntityItem and leaves a faint PreviousItem sprite
            // of the ware.
            var emptied = RunScript("tap <Keyboard>/e", "wait 1", "screen");
            Assert.DoesNotContain("EntityItem", emptied);
            Assert.Contains("SmallShelf/PreviousItem: sprite Apples alpha 0.4", emptied);
        }

        [Fact]
        public void HoldingInteract_PicksThePlantIntoTheInventory_AndUsingItPlacesItOnTheGrid()
        {
            EnterShop();
            Holder.SelectedSlot = 2;
            Stand(5.5f, -1.6f, "down");
            // A tap leaves the plant standing, and only holding E for a second picks it up.
            RunScript("tap <Keyboard>/e", "wait 0.5");
            Assert.True(GameObject.Find("Plant"));
            RunScript("press <Keyboard>/e", "wait 1", "release <Keyboard>/e", "wait 0.3");
            Assert.False(GameObject.Find("Plant"));
            Assert.Same(Assets.PlantItem, Holder.GetSelectedItemStack().Item);

            // From x 4 facing down, a tap places the held plant snapped to (4.5, -2.5) and uses it
            // up.
            Stand(4f, -1.6f, "down");
            RunScript("tap <Keyboard>/e", "wait 0.2");
            Assert.Equal(new Vector3(4.5f, -2.5f, 0), GameObject.Find("Plant(Clone)").transform.position);
            Assert.Equal(0, Inventory.GetItemCount(Assets.PlantItem));
            Assert.Contains("[PlaceablePlaced] Plant(Clone)", Output.ToString());
        }

        [Fact]
        public void Bottle_IsCollectedAndCounted()
        {
            EnterOutside();
            var spot = Find<BottleSpot>("BottleSpot1");
            Assert.True(spot.hasBottle);
            // At (-5.1, -3) facing left, the first bottle spot is in front of the player.
            var shown = Stand(-5.1f, -3f, "left") + RunScript("tap <Keyboard>/e", "wait 0.3", "screen");
            Assert.False(spot.hasBottle);
            Assert.Equal(1, Assets.Get<IntVariable>("BottlesCollected").Value);
            Assert.Contains("ShopHud/BottlePopupUI/BottlePopup/BottleCount: text \"x1\"", shown);
            Assert.DoesNotContain("BottleSpot1/Bottle:", shown);
        }

        [Fact]
        public void Hint_FadesInWhileThePlayerIsNearTheDoor()
        {
            EnterOutside();
            // At (0, -2), away from the door, no hint shows even after 1.5 s.
            Player.transform.position = new Vector3(0, -2, 0);
            Assert.DoesNotContain("DoorHint:", RunScript("wait 1.5", "screen"));
            // The match needs the line to end right after the sprite name, so a line still
            // carrying an alpha value fails it. Dropping "\r" keeps that true for any line
            // endings.
            Assert.Contains("DoorHint: sprite DoorHint\n", RunScript("press <Keyboard>/w", "wait 1", "release <Keyboard>/w", "wait 1.2", "screen").Replace("\r", ""));
            Assert.NotEqual(4f, GameObject.Find("DoorHint").transform.position.y);
            // Once back away from the door, the hint must fade out again.
            Player.transform.position = new Vector3(0, -2, 0);
            Assert.DoesNotContain("DoorHint:", RunScript("wait 1.5", "screen"));
        }

        [Fact]
        public void Mirror_CopiesTheWalkingPlayer_ClearerUpClose()
        {
            EnterShop();
            // The player stands in front of the mirror and walks left, and its animator copies
            // IsWalking and MoveX -1.
            Player.transform.position = new Vector3(5.5f, 4.2f, 0);
            var near = RunScript("press <Keyboard>/a", "wait 0.1", "screen");
            Assert.True(Find<Animator>("MirrorBody").GetBool("IsWalking"));
            Assert.Equal((-1f, 0.9f), (Find<Animator>("MirrorBody").GetFloat("MoveX"), Find<Animator>("MirrorBody").GetFloat("MoveY")));
            Assert.Contains("Mirror/MirrorImage/MirrorBody: sprite MirrorBody alpha 0.8", near);
            Assert.True(GameObject.Find("MirrorImage").transform.position.y > 5.2f);
            // Far away, the copy fades from alpha 0.8 to 0.2, and once A is released it stops
            // walking.
            Player.transform.position = new Vector3(0, -4, 0);
            Assert.Contains("MirrorBody: sprite MirrorBody alpha 0.2", RunScript("release <Keyboard>/a", "wait 0.1", "screen"));
            Assert.False(Find<Animator>("MirrorBody").GetBool("IsWalking"));
        }

        [Fact]
        public void OfficeWall_HidesWhileThePlayerIsInTheOffice()
        {
            // Called before the shop loads because the hidden flags are static and another test
            // may have left them set.
            ShowWalls();
            EnterShop();
            Player.transform.position = new Vector3(5.5f, 1.5f, 0);
            // Walking up from (5.5, 1.5) enters the office and plays only the hide sound. Walking
            // back down plays the show sound.
            RunScript("press <Keyboard>/w", "wait 0.8", "release <Keyboard>/w", "wait 0.2");
            Assert.Contains("[sound] event:/SFX/Shop/OfficeWallHide", Output.ToString());
            Assert.DoesNotContain("OfficeWallShow", Output.ToString());
            RunScript("press <Keyboard>/s", "wait 0.8", "release <Keyboard>/s", "wait 0.2");
            Assert.Contains("[sound] event:/SFX/Shop/OfficeWallShow", Output.ToString());
        }

        [Fact]
        public void StoreroomDoorway_HidesTheWallsWhenLeftUpward_AndShowsThemWhenLeftDownward()
        {
            ShowWalls();
            EnterShop();
            var walls = Assets.Get<WallCollection>("WallsInScene");
            // From (-4, 1), walking up through the doorway hides every wall in the collection, and
            // walking down shows each one again.
            Player.transform.position = new Vector3(-4, 1, 0);
            RunScript("press <Keyboard>/w", "wait 0.8", "release <Keyboard>/w", "wait 0.2");
            Assert.All(walls, w => Assert.True(w.isHidden));
            Assert.Contains("[sound] event:/SFX/Shop/WallHide", Output.ToString());
            RunScript("press <Keyboard>/s", "wait 0.8", "release <Keyboard>/s", "wait 0.2");
            Assert.All(walls, w => Assert.False(w.isHidden));
            Assert.Contains("[sound] event:/SFX/Shop/WallShow", Output.ToString());
        }

        [Fact]
        public void Wardrobe_ShowsThePartsColourNumber_NotForANearlyClearColour()
        {
            EnterShop();
            Assert.Contains("Wardrobe/HairNumber: text \"1\"", RunScript("screen"));
            Assert.Contains("Wardrobe/HairNumber: text \"2\"", RunScript("click HairNext", "screen"));
            // The second HairNext click reaches the nearly clear colour: its number line goes
            // while the shirt's number stays.
            var clear = RunScript("click HairNext", "screen");
            Assert.DoesNotContain("HairNumber", clear);
            Assert.Contains("Wardrobe/ShirtNumber: text \"1\"", clear);
        }

        [Fact]
        public void FogObjects_ComeWithTheFog()
        {
            EnterOutside();
            var clear = RunScript("screen");
            Assert.Contains("Terrace/Parasol: sprite Parasol", clear);
            Assert.DoesNotContain("LampGlow", clear);
            Assert.DoesNotContain("FoghornLight", clear);

            // The flag is set directly on the weather manager, and the foghorn light shows in the
            // loaded scene. The lamp glow, the missing parasol and the overlay are checked after
            // leaving and re-entering.
            SingletonFindableMonobehavior<WeatherManager>.Instance.contaminatedFogActive = true;
            Assert.Contains("Foghorn/FoghornLight: sprite FoghornLight", RunScript("wait 0.5", "screen"));
            EnterLevel(Scenes.PlayerCamper + "@Bed");
            EnterOutside();
            var foggy = RunScript("screen");
            Assert.Contains("StreetLamp/LampGlow: sprite LampGlow", foggy);
            Assert.DoesNotContain("Parasol", foggy);
            Assert.Contains("FogOverlay: sprite FogOverlay alpha 0.6", foggy);
        }

        [Fact]
        public void MouseHintZone_IsThereOnlyForKeyboardPlayers()
        {
            EnterShop();
            var zone = Find<BoxCollider2D>("MouseHintZone");
            // The zone's collider is on for the keyboard, off after a pad button and on again
            // after a keyboard key.
            Assert.True(zone.enabled);
            RunScript("tap <Gamepad>/buttonSouth");
            Assert.False(zone.enabled);
            RunScript("tap <Keyboard>/e");
            Assert.True(zone.enabled);
        }

        // --- The rules they rest on ---

        [Theory]
        [InlineData("SmallShelf", "item_milk", "Needs cooling", "Milk has to go in a fridge.")]
        [InlineData("Fridge", "item_apples", "No cooling needed", "Apples doesn't go in a fridge.")]
        [InlineData("SmallShelf", "Plant", "Wares only", "Potted plant can't go on the Small shelf: only wares can.")]
        public void TagRules_TurnAnItemAwayWithTheirMessage(string target, string item, string title, string body)
        {
            EnterShop();
            // Each row holds 3 of the item and stands half a unit right of the target and 1.1
            // below it, facing up.
            Hold(ItemDatabase.Instance.GetItem(item), 3);
            var at = GameObject.Find(target).transform.position;
            var shown = Stand(at.x + 0.5f, at.y - 1.1f, "up") + RunScript("tap <Keyboard>/e", "wait 0.2", "screen");
            Assert.Contains($"ShopHud/MessageBox/Message/Title: text \"{title}\"", shown);
            Assert.Contains($"ShopHud/MessageBox/Message/Body: text \"{body}\"", shown);
            // The held quantity stays 3, so the refused item is not taken.
            Assert.Equal(3, Holder.GetSelectedItemStack().Quantity);
        }

        [Fact]
        public void Fridge_TakesCooledWares()
        {
            EnterShop();
            Hold(Assets.Milk, 3);
            var shown = Stand(2.5f, -1.1f, "up") + RunScript("tap <Keyboard>/e", "wait 0.2", "screen");
            Assert.Equal(3, Find<Fridge>("Fridge").ItemStack.Quantity);
            // All 3 milk go in, and the emptied selected slot then reads null, not a zero stack.
            Assert.Null(Holder.GetSelectedItemStack());
            Assert.Contains("Fridge/Quantity: text \"3\"", shown);
        }

        [Fact]
        public void Shelf_TakesNoMoreThanItsCapacity()
        {
            EnterShop();
            var shelf = Find<Shelf>("SmallShelf");
            // Two calls of up to 8 from 15 apples are made. Whatever the split, the shelf stops at
            // its capacity of 10 and the 5 left come back in rest.
            shelf.AddToShelf(new ItemStack(Assets.Apples, 15), 8, out var rest);
            shelf.AddToShelf(rest, 8, out rest);
            Assert.Equal(10, OnShelf());
            Assert.Equal(5, rest.Quantity);
        }

        [Fact]
        public void FullInventory_LeavesTheWaresOnTheShelf()
        {
            EnterShop();
            // Every slot gets 20 soda so no apple fits anywhere. The shelf keeps its 4 apples and
            // the fail sound plays.
            for (int i = 0; i < Inventory.GetSize(); i++) Inventory.SetStackInSlot(i, new ItemStack(Assets.Soda, 20));
            Holder.SelectedSlot = 0;
            Find<Shelf>("SmallShelf").AddToShelf(new ItemStack(Assets.Apples, 4), 4, out _);
            Stand(-1.5f, -1.1f, "up");
            RunScript("tap <Keyboard>/e", "wait 0.2");
            Assert.Equal(4, OnShelf());
            Assert.Equal(0, Inventory.GetItemCount(Assets.Apples));
            Assert.Contains("[sound] event:/SFX/UI/Fail", Output.ToString());
        }

        [Fact]
        public void PlacingOnAnOccupiedCell_KeepsTheItem()
        {
            EnterShop();
            var plants = new ItemStack(Assets.PlantItem, 2);
            Player.transform.position = new Vector3(-1.5f, -1.5f, 0);
            // OnUse is called directly with a target point. That cell is occupied, so the call
            // logs and keeps both plants.
            Assets.PlantItem.OnUse(plants, new Vector2(-2.5f, -2.5f));
            Assert.Equal(2, plants.Quantity);
            Assert.Contains("Plant cannot be placed at (5, 2): Occupied", Output.ToString());
            // A free cell takes one plant, placed at that exact point, and the stack drops to 1.
            Assets.PlantItem.OnUse(plants, new Vector2(-0.5f, -2.5f));
            Assert.Equal(1, plants.Quantity);
            Assert.Equal(new Vector3(-0.5f, -2.5f, 0), GameObject.Find("Plant(Clone)").transform.position);
        }

        [Fact]
        public void BottleManager_ThrowsOnceForEachDayNotVisitedYet()
        {
            // Booting first stops EnterOutside from booting again after dayCount is set.
            BootStart();
            Clock.dayCount = 2;
            EnterOutside();
            var spots = Object.FindObjectsOfType<BottleSpot>();
            // Entering on day 2 gives a visitDay of 3 and three spots with bottles.
            Assert.Equal(3, Find<BottleManager>("BottleManager").visitDay);
            Assert.Equal(3, spots.Count(s => s.hasBottle));

            // After one bottle is picked up and the harbour is re-entered the same day, visitDay
            // stays 3 and only 2 spots hold bottles, so the revisit throws none.
            spots[0].PickUp();
            EnterLevel(Scenes.PlayerCamper + "@Bed");
            EnterOutside();
            Assert.Equal(3, Find<BottleManager>("BottleManager").visitDay);
            Assert.Equal(2, Object.FindObjectsOfType<BottleSpot>().Count(s => s.hasBottle));
        }

        [Fact]
        public void SaveThenLoad_KeepsTheShelfsWaresAndTheChestsContent()
        {
            EnterShop();
            Find<Shelf>("SmallShelf").AddToShelf(new ItemStack(Assets.Apples, 6), 6, out _);
            Find<ChestInteraction>("Chest").Inventory.Remove(Assets.Milk, 4);
            // The save must return 0 before the engine is reset.
            Assert.Equal(0, Assets.Persistence.SaveJsonData().Result);

            EngineLoop.Reset();
            BootStart();
            // After the reset and a new boot, a space tap and a click on ContinueButton load the
            // save, and the 2 s wait lets the shop level load.
            RunScript("wait 0.5", "tap <Keyboard>/space", "click ContinueButton", "wait 2");
            Assert.Equal(Scenes.ShopSmall, Levels.CurrentLevelName);
            Assert.Equal(6, OnShelf());
            // By id: the database the save was read with may be an earlier boot's (assets outlive EngineLoop.Reset).
            var chest = Find<ChestInteraction>("Chest").Inventory;
            // The chest is compared in slot order, by id and quantity.
            Assert.Equal(new[] { "item_soda 8", "item_milk 6", "item_apples 12", "item_cola 8" }, chest.Select(s => $"{s.Item.StringId} {s.Quantity}"));
        }

        /// <summary>The walls' triggers share whether the walls are hidden (a static field): each wall test starts shown.</summary>
        static void ShowWalls()
        {
            // The fields are private statics, so SetValue takes null as its target. A renamed
            // field makes GetField return null and this line throw.
            foreach (var trigger in new[] { typeof(OfficeWallTrigger), typeof(ShowAndHideWallTrigger) })
                trigger.GetField("hidden", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, false);
        }
    }
}
