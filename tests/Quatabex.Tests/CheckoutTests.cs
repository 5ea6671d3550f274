/*
 * Tests of a working day in the shop and of the world outside it, run on the EngineTest base. The
 * constructor resets the shared state, boots, starts a new game and stops any dialogue. The
 * explicit Dispose resets that state again. The helpers must be called in order: a day and time
 * first, then the shop level with stocked shelf and fridge, then opening the shop, and only then
 * the customers with fixed lists. Actions go through RunScript commands, and checks read
 * singletons, found objects, the returned screen listing and the Output log.
 */
using System.Linq;
using System.Reflection;
using Quatabex.Core;
using Quatabex.Start;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using Xunit;

namespace Quatabex.Tests
{
    /// <summary>The shop on a Monday: opening, customers and their lists, the belt, the register and the scanner, the
    /// reminders; outside, the car and the neighbour's schedule.</summary>
    public class CheckoutTests : EngineTest, System.IDisposable
    {
        /// <summary>
        /// These shortcuts are properties, so every use reads the instance of the current boot,
        /// never one kept from an earlier test.
        /// </summary>
        static Shop Shop => Shop.Instance;
        static Transform Player => PlayerController.Instance.transform;
        static IntVariable Money => Assets.Get<IntVariable>("PlayerMoney");
        static CashRegister Register => CashRegister.Instance;

        /// <summary>
        /// This explicit implementation is what xUnit calls after each fact. The plain Dispose()
        /// inside it resolves to the base class's accessible method, not back to this one, so it
        /// does not recurse.
        /// </summary>
        void System.IDisposable.Dispose()
        {
            Dispose();
            ForgetSingletonAssets();
            // The day's report, opened when the shop closes, locks the input until it is read: not into the next test.
            GamepadManager.InputEnabled = true;
        }

        public CheckoutTests()
        {
            // The same resets run before the boot, so a test does not inherit singleton assets,
            // disabled input or stored persistent objects from an earlier one.
            ForgetSingletonAssets();
            GamepadManager.InputEnabled = true;
            PersistentObjectsDB.Clear();
            BootStart();
            StartNewGame();
            // Any dialogue running after the new game starts is stopped here, so tests begin
            // without one.
            DialogueUtils.StopDialogue();
            SingletonFindableMonobehavior<ClockAndMoneyUI>.Instance.ShowMoney();
            // Half a second of engine time lets the boot and the new game settle before any test
            // acts.
            EngineLoop.Run(0.5f);
        }

        /// <summary>Monday (day 1) at the given time.</summary>
        static void Monday(int hours, int minutes = 0)
        {
            // dayCount 1 is Monday. The Sunday helper uses 7, and the tests also set 6 for
            // Saturday and 0 for the first day.
            Clock.dayCount = 1;
            Clock.SetTime(hours, minutes);
        }

        /// <summary>A Sunday, when the shop stays closed: nobody is late for it.</summary>
        static void Sunday(int hours, int minutes = 0)
        {
            Clock.dayCount = 7;
            Clock.SetTime(hours, minutes);
        }

        /// <summary>Monday in the shop, its shelf stocked with apples and its fridge with milk.</summary>
        void MondayInTheShop(int hours, int minutes = 0)
        {
            Monday(hours, minutes);
            // The level name is given with an "@" and an entry point.
            EnterLevel(Scenes.ShopSmall + "@ShopEntrance");
            // Six apples go on the shelf and six bottles of milk in the fridge. The customer test
            // expects 4 and 5 after one customer takes 2 and 1.
            Find<Shelf>("SmallShelf").AddToShelf(new ItemStack(Assets.Apples, 6), 6, out _);
            Find<Fridge>("Fridge").AddToFridge(new ItemStack(Assets.Milk, 6), 6, out _);
        }

        /// <summary>The shop open at 9:00, the spawner held back: the test brings its own customers.</summary>
        void OpenShop()
        {
            MondayInTheShop(9);
            // The call returns whether the change was allowed, and 9:00 on a Monday must be inside
            // opening hours.
            Assert.True(Shop.RequestStatusChange(ShopStatus.Open));
            // Spawning is stopped after opening, so no timed customer joins the ones a test
            // brings.
            Shop.StopCustomerSpawning = true;
        }

        /// <summary>A customer who wants (and already carries) these wares comes in and lines up at the belt.</summary>
        static Customer Shopper(params (Item item, int quantity)[] wares)
        {
            // Both chances are set to zero, so this customer neither buys on impulse nor stops to
            // chat, which keeps the timing predictable.
            var customer = Shop.SpawnCustomerInShop(Assets.CustomerAddress + "Otto").SetField("impulseBuyChance", 0f).SetField("chatChance", 0f);
            // The spawned customer's own list is cleared first, so only the wares passed in are
            // wanted.
            customer.ShoppingList.Clear();
            foreach (var (item, quantity) in wares)
            {
                customer.ShoppingList.AddWantedItem(item, quantity);
                // The wares go straight into the inventory, so the customer heads to the belt
                // without visiting the shelves.
                customer.InventoryHolder.Inventory.Add(new ItemStack(item, quantity));
            }
            return customer;
        }

        /// <summary>Stands behind the counter, points at the register and uses it, then goes on.</summary>
        string AtTheRegister(params string[] then)
        {
            // This spot is behind the counter. The right-stick tap turns toward the register and E
            // uses it, before the extra commands run.
            Player.position = new Vector3(-7.2f, -2.2f, 0);
            return RunScript(new[] { "tap <Gamepad>/leftStick/right", "wait 0.2", "tap <Keyboard>/e", "wait 0.5" }.Concat(then).ToArray());
        }

        /// <summary>
        /// Each character becomes one tap line: '\n' becomes enter, '+' becomes numpadPlus, and any
        /// other character is used as the key name. For example, "2x3" gives three lines, one each
        /// for 2, x and 3, which RunScript takes as one argument.
        /// </summary>
        static string Typed(string keys)
            => string.Join("\n", keys.Select(k => "tap <Keyboard>/" + k switch { '\n' => "enter", '+' => "numpadPlus", _ => k.ToString() }));

        // --- The jobs, from the start ---

        [Fact]
        public void Sign_OpensTheShopAtOpeningTime_CustomersComeIn_AndItClosesWhenEmpty()
        {
            // 8:05 is already within opening hours, as the opening-hours test checks, so flipping
            // the sign opens the shop.
            MondayInTheShop(8, 5);
            Player.position = new Vector3(0.6f, -4.2f, 0);
            var shown = RunScript("tap <Gamepad>/leftStick/right", "wait 0.2", "tap <Keyboard>/e", "wait 0.5", "screen");
            Assert.Equal(ShopStatus.Open, Shop.ShopStatus);
            Assert.Contains("DoorSign: sprite DoorSign_Open", shown);
            Assert.Contains("OpenLight: sprite OpenLight", shown);
            Assert.Contains("ShopHud/MessageBox/Message/Title: text \"Open for business\"", shown);

            RunScript("wait 5.5");
            Assert.Equal(1, GlobalDataManager.Instance.Blackboard.GetValue("TotalVisitedCustomers"));
            var log = Output.ToString();
            // The door sound is searched only after the sign-flip entry, so it must come from the
            // customer who entered, not from an earlier door.
            Assert.Contains("[sound] event:/SFX/Doors/DoorOpen", log.Substring(log.IndexOf("Shop/SignFlip")));

            // Spawning stops and every customer already present stops chatting, so the closing
            // sequence is not held up.
            Shop.StopCustomerSpawning = true;
            foreach (var c in Object.FindObjectsOfType<Customer>()) c.SetField("chatChance", 0f);
            Shopper((Assets.Apples, 1));
            RunScript("wait 0.5");
            // 17:31 falls within the last half hour before 18:00, the closing time in the
            // opening-hours test, so the shop moves to IsClosing.
            Clock.SetTime(17, 31);
            shown = RunScript("wait 0.2", "screen");
            Assert.Equal(ShopStatus.IsClosing, Shop.ShopStatus);
            Assert.Contains("Closing soon", shown);
            Assert.DoesNotContain("OpenLight", shown);
            // With zero patience every customer leaves, and the shop closes once it is empty.
            foreach (var c in Object.FindObjectsOfType<Customer>()) c.currentPatience = 0;
            shown = RunScript("wait 8", "screen");
            Assert.Equal(ShopStatus.Closed, Shop.ShopStatus);
            Assert.Empty(Object.FindObjectsOfType<Customer>());
            Assert.Contains("Message/Title: text \"Closed\"", shown);
            Assert.Contains("DoorSign: sprite DoorSign_Closed", shown);
        }

        [Fact]
        public void Customer_TakesWhatItsListWantsFromShelfAndFridge_ThinksOfWhatIsMissing_AndLinesUp()
        {
            OpenShop();
            var customer = Shop.SpawnCustomerInShop(Assets.CustomerAddress + "Lena");
            customer.ShoppingList.Clear();
            customer.ShoppingList.AddWantedItem(Assets.Apples, 2);
            customer.ShoppingList.AddWantedItem(Assets.Soda, 1);
            customer.ShoppingList.AddWantedItem(Assets.Milk, 1);
            // Soda is not stocked, so after 4.5 seconds the customer's bubble shows the missing
            // soda.
            Assert.Contains("ThoughtBubble/Bubble/BubbleIcon: sprite Soda", RunScript("wait 4.5", "screen"));
            RunScript("wait 2");
            var inventory = customer.InventoryHolder.Inventory;
            Assert.Equal(2, inventory.GetItemCount(Assets.Apples));
            Assert.Equal(1, inventory.GetItemCount(Assets.Milk));
            Assert.Equal(0, inventory.GetItemCount(Assets.Soda));
            // The shelf had 6 apples and lost 2, leaving 4. The fridge had 6 bottles of milk and
            // lost 1, leaving 5.
            Assert.Equal(4, Find<Shelf>("SmallShelf").EntityItem.ItemStack.Quantity);
            Assert.Equal(5, Find<Fridge>("Fridge").ItemStack.Quantity);

            RunScript("wait 6");
            Assert.True(customer.enqueuedInBelt);
            // The comparer accepts any position within 0.15 units of the belt spot.
            Assert.Equal(new Vector2(-4.6f, -2.2f), (Vector2)customer.transform.position, new Vector2Comparer(0.15f));
        }

        [Fact]
        public void TwoCustomers_StopToChat_ThenGoOnShopping()
        {
            OpenShop();
            // Only Otto has a chance to chat, yet both end up paired with each other.
            var otto = Shop.SpawnCustomerInShop(Assets.CustomerAddress + "Otto").SetField("chatChance", 1f).SetField("impulseBuyChance", 0f);
            var bruno = Shop.SpawnCustomerInShop(Assets.CustomerAddress + "Bruno").SetField("chatChance", 0f).SetField("impulseBuyChance", 0f);
            foreach (var customer in new[] { otto, bruno })
            {
                customer.ShoppingList.Clear();
                customer.ShoppingList.AddWantedItem(Assets.Apples, 1);
            }
            var shown = RunScript("wait 1", "screen");
            Assert.Same(bruno, otto.interactionTarget);
            Assert.Same(otto, bruno.interactionTarget);
            // The chat icon is looked up under Otto's thought bubble in the screen listing.
            Assert.Contains("Otto(Clone)/OttoLogic/ThoughtBubble/Bubble/ChatIcon(Clone): sprite ChatIcon", shown);
            RunScript("wait 8");
            // After eight seconds the chat is over and both customers have picked up their one
            // apple.
            Assert.Null(otto.interactionTarget);
            Assert.Equal(1, otto.InventoryHolder.Inventory.GetItemCount(Assets.Apples));
            Assert.Equal(1, bruno.InventoryHolder.Inventory.GetItemCount(Assets.Apples));
        }

        [Fact]
        public void Register_PricesEachWareOnTheCalculator_TheCustomerPays_AndTheMoneyCounts()
        {
            OpenShop();
            CheckoutEventArgs checkout = null;
            // The listener keeps the arguments of the last checkout raised.
            Assets.Get<CheckoutGameEvent>("Checkout").AddListener(args => checkout = args);
            var customer = Shopper((Assets.Apples, 2), (Assets.Milk, 1));
            var shown = RunScript("wait 9", "screen");
            Assert.Contains("BeltItem(Clone): sprite Apples", shown);
            Assert.Contains("BeltItem(Clone)/Quantity: text \"2\"", shown);

            // Typing 2x3 gives 6 for the apples. Enter takes it, and typing 2 then enter adds the
            // milk: 6 + 2 = 8. The keypad then shows PAY.
            shown = AtTheRegister(Typed("2x3"), "screen", Typed("\n"), "wait 2", Typed("2\n"), "wait 2.5", "screen");
            Assert.Contains("Keypad/Calculation: text \"2x3\"", shown);
            Assert.Contains("Keypad/Result: text \"6\"", shown);
            Assert.Contains("Keypad/TotalPrice: text \"8\"", shown);
            Assert.Contains("Keypad/Result: text \"PAY\"", shown);
            // Only the text after the last "> screen" line is the final listing, and the belt must
            // be empty there.
            Assert.DoesNotContain("BeltItem(Clone)", shown.Substring(shown.LastIndexOf("> screen")));

            // A further enter takes the payment of 8, which shows up in the money variable, the
            // HUD and the checkout event.
            shown = RunScript(Typed("\n"), "wait 3", "screen");
            Assert.Equal(8, Money.Value);
            Assert.Contains("HUD/ClockAndMoney/Money/MoneyAmount: text \"8\"", shown);
            Assert.Same(customer, checkout.customer);
            Assert.Equal(8, checkout.totalPrice);
            // Every price was typed right, and the checkout's score is Love.
            Assert.Equal(ShopStatsData.Love, checkout.score);
            RunScript("tap <Keyboard>/escape", "wait 4");
            // Unity's bool conversion of an object is false once it has been destroyed, so this
            // checks that the customer left.
            Assert.False(customer);
            Assert.True(PlayerController.Instance.canMove);
        }

        [Fact]
        public void Scanner_TurnsTheWareUntilItsBarcodeFacesIt_ScansAndServes()
        {
            OpenShop();
            // This button switches the checkout to the scanner before the customer arrives.
            RunScript("click ScannerButton");
            Shopper((Assets.Soda, 3));
            RunScript("wait 9");
            // The two space taps lift the ware, and the listing shows the quantity of 3 that was
            // lifted.
            var shown = AtTheRegister("wait 0.5", "screen", "tap <Keyboard>/space", "wait 0.5", "tap <Keyboard>/space", "wait 1");
            Assert.Contains("CheckoutCanvas/ScannerExplainer/TurnStep: text", shown);
            Assert.Contains("ScannerBelt/LiftedQuantity: text \"3\"", shown);
            // The up arrow turns the ware until its barcode faces the scanner, and space scans it.
            // The three sodas bring in 6.
            RunScript("tap <Keyboard>/upArrow", "wait 0.5", "tap <Keyboard>/space", "wait 3");
            Assert.Equal(6, Money.Value);
            Assert.Contains("[sound] event:/SFX/Shop/ScannerBeep", Output.ToString());
        }

        [Fact]
        public void Reminders_HalfAnHourBeforeOpening_AndAtOpeningTime()
        {
            // 7:29 is half an hour before opening, and the reminder appears within three seconds.
            // Setting 7:59 brings the second reminder.
            MondayInTheShop(7, 29);
            var shown = RunScript("wait 3", "screen");
            Assert.Contains("Message/Title: text \"Opening soon\"", shown);
            Clock.SetTime(7, 59);
            shown = RunScript("wait 3", "screen");
            Assert.Contains("Message/Title: text \"Time to open\"", shown);
        }

        [Fact]
        public void ShoppingLists_AreDrawnFromTheShopsWares_SurviveTheSave_AndPostersAddTheirVendors()
        {
            OpenShop();
            var list = Shop.SpawnCustomerInShop(Assets.CustomerAddress + "Bruno").ShoppingList;
            Assert.NotEmpty(list.GetWantedItems());
            // A generated list wants only the stocked wares, each between 1 and 3 times.
            Assert.All(list.GetWantedItems(), item => Assert.Contains(item.StringId, new[] { "item_apples", "item_milk", "item_soda" }));
            Assert.All(list.GetWantedItems(), item => Assert.InRange(list.GetWantedQuantity(item), 1, 3));

            // A round trip with the save settings must keep every wanted quantity.
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(list, SaveData.JsonSettings);
            var back = Newtonsoft.Json.JsonConvert.DeserializeObject<ShoppingList>(json, SaveData.JsonSettings);
            Assert.All(list.GetWantedItems(), item => Assert.Equal(list.GetWantedQuantity(item), back.GetWantedQuantity(item)));

            // Before the poster, a fresh list never wants cola. The poster is placed at (1.5, 2.6)
            // near the player. After one short wait, filling the list again wants 1 to 3 colas.
            var fresh = new ShoppingList();
            ShoppingListGenerator.Populate(fresh);
            Assert.Equal(0, fresh.GetWantedQuantity(Assets.Cola));
            Player.position = new Vector3(1.5f, 1.2f, 0);
            Assets.ColaPoster.OnUse(new ItemStack(Assets.ColaPoster, 1), new Vector2(1.5f, 2.6f));
            RunScript("wait 0.1");
            ShoppingListGenerator.Populate(fresh);
            Assert.InRange(fresh.GetWantedQuantity(Assets.Cola), 1, 3);
        }

        [Fact]
        public void Car_StopsForThePlayerOnTheRoad_HonksJamsAndDrivesOn()
        {
            // Sunday is used, so the shop is closed here and nobody is late.
            Sunday(9);
            EnterLevel(Scenes.OutsideShop + "@Demo");
            var car = GameObject.Find("Car").transform;
            // With the player on the road, the car stops between x 0 and 1 and keeps still for a
            // further second, honking.
            Player.position = new Vector3(-3, 1.5f, 0);
            RunScript("wait 4");
            float stopped = car.position.x;
            Assert.InRange(stopped, 0f, 1f);
            RunScript("wait 1");
            Assert.Equal(stopped, car.position.x);
            Assert.Contains("[sound] event:/SFX/Cars/Horn", Output.ToString());
            // Moving the clock to 10:30 with the car still held up unlocks the jam achievement.
            Clock.SetTime(10, 30);
            RunScript("wait 0.1");
            Assert.Contains("[Achievement] unlocked: jam", Output.ToString());
            // With the player off the road, x is sampled ten times, 0.5 seconds apart. It must go
            // below −6 and show a jump of more than 5 units up between two samples.
            Player.position = new Vector3(-1, -2, 0);
            var xs = Enumerable.Range(0, 10).Select(_ => { RunScript("wait 0.5"); return car.position.x; }).ToList();
            Assert.True(xs.Min() < -6);
            Assert.Contains(xs.Skip(1).Zip(xs), p => p.First > p.Second + 5);
        }

        [Fact]
        public void Morning_OutOfTheCamper_ElmerWalksToHisBench_AndLeavesAtTen()
        {
            Sunday(7, 10);
            EnterLevel(Scenes.PlayerCamper + "@Bed");
            // The clock is paused in the camper, and leaving for outside must start it again.
            Clock.Pause();
            RunScript("press <Keyboard>/a", "wait 0.8", "release <Keyboard>/a", "press <Keyboard>/s", "wait 0.8", "release <Keyboard>/s", "wait 2");
            Assert.Equal(Scenes.OutsideShop, LevelManager.Instance.CurrentLevelName);
            Assert.False(Clock.IsPaused);
            var elmer = GameObject.Find("Elmer").transform;
            Assert.Contains("Elmer/ElmerSprite: sprite ElmerSprite", RunScript("screen"));
            RunScript("wait 6");
            // Six seconds later, Elmer stands within 0.4 units of his bench.
            Assert.Equal(new Vector2(-4, -0.6f), (Vector2)elmer.position, new Vector2Comparer(0.4f));
            Clock.SetTime(10, 0);
            // From 10:00 he has 13 seconds to walk out of view.
            RunScript("wait 13");
            Assert.DoesNotContain("ElmerSprite", RunScript("screen"));

            // Coming back at 20:00 must not bring him back.
            Clock.SetTime(20, 0);
            EnterLevel(Scenes.PlayerCamper + "@Bed");
            EnterLevel(Scenes.OutsideShop + "@Camper");
            Assert.DoesNotContain("ElmerSprite", RunScript("screen"));
        }

        [Fact]
        public void AtTen_ElmerFacesTheCamperWaitsSaysGoodbyeAndWaves()
        {
            // Entering and leaving the camper at 9:50 puts the player outside at the camper's
            // entry point, with any dialogue stopped before 10:00.
            Monday(9, 50);
            EnterLevel(Scenes.PlayerCamper + "@Bed");
            EnterLevel(Scenes.OutsideShop + "@Camper");
            DialogueUtils.StopDialogue();
            var elmer = Find<NPC>("Elmer");
            Clock.SetTime(10, 0);
            var waiting = RunScript("wait 1", "screen");
            // One second after ten he faces the camper (negative x) and has not spoken yet. After
            // 1.5 seconds more he speaks, shows the emote and has turned the other way.
            Assert.True(elmer.HumanCommonGfx.FacingDirection.x < 0);
            Assert.DoesNotContain("Speaker: text \"Elmer\"", waiting);
            var waving = RunScript("wait 1.5", "screen");
            Assert.Contains("DialogueBox/Speaker: text \"Elmer\"", waving);
            Assert.Contains("Elmer/ElmerSprite/Emote: sprite Emote", waving);
            Assert.True(elmer.HumanCommonGfx.FacingDirection.x > 0);
        }

        // --- The rules they rest on ---

        [Fact]
        public void OpeningHours_DependOnTheWeekday_AndEndHalfAnHourEarlyForOpening()
        {
            MondayInTheShop(8);
            Clock.SetTime(8, 5);
            // The out value counts the minutes left until 18:00.
            Assert.True(Shop.CanBeOpened(out int minutes));
            Assert.Equal(18 * 60 - Clock.GetTotalMinutes(), minutes);
            Clock.SetTime(17, 45);
            // At 17:45 less than half an hour is left before 18:00, so the shop can no longer be
            // opened.
            Assert.False(Shop.CanBeOpened(out _));
            // On day 6, 8:30 is still before opening time, while 13:00 allows opening. Day 7
            // neither allows opening nor counts as before opening.
            Clock.dayCount = 6;
            Clock.SetTime(8, 30);
            Assert.False(Shop.CanBeOpened(out _));
            Assert.True(Shop.BeforeOpenTime());
            Clock.SetTime(13, 0);
            Assert.True(Shop.CanBeOpened(out _));
            Clock.dayCount = 7;
            Assert.False(Shop.CanBeOpened(out _));
            Assert.False(Shop.BeforeOpenTime());
        }

        [Fact]
        public void Spawner_ChoosesNoCustomerTwiceADay()
        {
            Monday(9);
            var spawns = Assets.CustomerSpawns;
            var chosen = new System.Collections.Generic.List<string>();
            // Selection is repeated until it fails, and each customer picked is spawned.
            while (spawns.SelectCustomerPrefabAddress(out var address))
            {
                chosen.Add(address);
                // The spawned customer's parent object is destroyed right away, so only the
                // selection is tested.
                Object.Destroy(spawns.SpawnSpecialCustomer(address, Vector3.zero).Npc.ParentGO);
            }
            // Each of the three customers is chosen exactly once, checked in sorted order.
            Assert.Equal(new[] { "NPCs/Customers/Bruno", "NPCs/Customers/Lena", "NPCs/Customers/Otto" }, chosen.OrderBy(a => a));
            Clock.dayCount = 6;
            // On another day selection works again, but it never gives Lena that Saturday.
            Assert.True(spawns.SelectCustomerPrefabAddress(out var saturday));
            Assert.NotEqual("NPCs/Customers/Lena", saturday);
        }

        [Theory]
        [InlineData(Shop.SpawnRateType.Slow, 30f, 0f, 45f)]
        [InlineData(Shop.SpawnRateType.Slow, 30f, 0.2f, 36f)]
        [InlineData(Shop.SpawnRateType.Fast, 1f, 0f, 2f)]
        public void SpawnDelay_FollowsTheSpawnRate_SlowerOnTheFirstDays_FasterWithPosters_AndIsAtLeastTwoSeconds(Shop.SpawnRateType rate, float delay, float poster, float expected)
        {
            var spawns = Assets.CustomerSpawns;
            // All four bounds are set to one value, so the random delay has a single outcome. The
            // expected values fit 30 × 1.5 = 45 on the first day, and 45 × (1 − 0.2) = 36 with the
            // poster. The fast delay of 1 gives 2, the floor named in the test.
            spawns.minDelaySlow = spawns.maxDelaySlow = spawns.minDelayFast = spawns.maxDelayFast = delay;
            MondayInTheShop(9);
            if (poster > 0) PosterManager.Instance.RegisterPoster(new SpawnRateEffect("p1", "Discounts", 9, poster));
            // The day is set after the level is entered, so the first-day delay applies to the
            // next spawn.
            Clock.dayCount = 0;
            Shop.spawnRateType = rate;
            Shop.RequestStatusChange(ShopStatus.Open);
            // Completing the timer spawns one customer now and restarts the timer with the new
            // delay, of which the 0.1-second wait has used a little.
            Shop.CustomerSpawnTimer.Complete();
            RunScript("wait 0.1");
            Assert.Single(Object.FindObjectsOfType<CustomerEnabler>());
            Assert.InRange(Shop.CustomerSpawnTimer.TimeLeft, expected - 0.2f, expected);
        }

        [Theory]
        [InlineData("6", 6, CashRegister.PartialPriceResult.Correct)]
        [InlineData("7", 7, CashRegister.PartialPriceResult.SlightlyIncorrect)]
        [InlineData("8", 0, CashRegister.PartialPriceResult.VeryIncorrect)]
        public void Price_WithinOneOfTheRightOneIsTaken_FurtherOffTheWareStays(string typed, int charged, CashRegister.PartialPriceResult verdict)
        {
            OpenShop();
            Shopper((Assets.Apples, 2));
            RunScript("wait 9");
            AtTheRegister(Typed(typed + "\n"), "wait 2.5");
            Assert.Equal(charged, Register.TotalPrice);
            Assert.Equal(verdict == CashRegister.PartialPriceResult.VeryIncorrect, Object.FindObjectsOfType<EntityItemGfx>().Any(g => g.name == "BeltItem(Clone)"));
            var sound = verdict switch
            {
                CashRegister.PartialPriceResult.Correct => "RegisterBeep\n",
                CashRegister.PartialPriceResult.SlightlyIncorrect => "RegisterBeepDistorted",
                _ => "RegisterError",
            };
            // The newline after RegisterBeep keeps it from matching the start of
            // RegisterBeepDistorted. Carriage returns are removed and a newline is appended, so a
            // last line without one still matches.
            Assert.Contains("[sound] event:/SFX/Shop/" + sound, Output.ToString().Replace("\r", "") + "\n");
        }

        [Fact]
        public void Calculator_EvaluatesSumsAndProducts_AndRefusesAnUnfinishedExpression()
        {
            OpenShop();
            Shopper((Assets.Apples, 2));
            RunScript("wait 9");
            // 2x2+1 shows 5. Backspace clears the whole entry, leaving only "3+" as typed
            // afterwards. Enter on that unfinished expression gives the error sound, charges
            // nothing and leaves the ware in place.
            var shown = AtTheRegister(Typed("2x2+1"), "screen", "tap <Keyboard>/backspace", Typed("3+"), "screen", Typed("\n"), "wait 2.5");
            Assert.Contains("Keypad/Result: text \"5\"", shown);
            Assert.Contains("Keypad/Calculation: text \"3+\"", shown);
            Assert.Contains("[sound] event:/SFX/Shop/RegisterError", Output.ToString());
            Assert.Equal(0, Register.TotalPrice);
            Assert.NotNull(Object.FindObjectOfType<EntityItemGfx>());
        }

        [Fact]
        public void CustomerOutOfPatience_EmptiesTheBelt_AndLeavesUnserved()
        {
            OpenShop();
            bool forced = false, noPatience = false;
            Assets.Get<GameEvent>("CustomerForciblyLeftConveyorBelt").AddListener(() => forced = true);
            Assets.Get<GameEvent>("CustomerLeftNoPatience").AddListener(() => noPatience = true);
            var customer = Shopper((Assets.Apples, 2), (Assets.Milk, 1));
            RunScript("wait 9");
            // Patience runs out while the customer waits at the belt. The belt is emptied, both
            // events are raised, and no money is taken.
            customer.currentPatience = 0;
            RunScript("wait 8");
            Assert.True(forced && noPatience);
            Assert.Matches(@"\[CustomerLeftShop\] \w+", Output.ToString());
            Assert.False(customer);
            Assert.DoesNotContain(Object.FindObjectsOfType<EntityItemGfx>(), g => g.name == "BeltItem(Clone)");
            Assert.Equal(0, Money.Value);
        }

        [Fact]
        public void Scan_FailsWithTheBarcodeTurnedAwayFromTheScanner()
        {
            OpenShop();
            // Setting the upgrade variable gives the scanner without clicking its button.
            Assets.Get<IntVariable>("ScannerUpgrade").Value = 1;
            Shopper((Assets.Apples, 1));
            RunScript("wait 9");
            // The explainer slows the game down while it is read: the ware turns once it is lifted up.
            AtTheRegister("wait 2.5", "tap <Keyboard>/upArrow", "wait 0.5", "tap <Keyboard>/space", "wait 0.5", "tap <Keyboard>/space", "wait 1");
            Assert.Contains("[sound] event:/SFX/Shop/ScannerError", Output.ToString());
            Assert.Equal(0, Register.TotalPrice);
        }

        /// <summary>
        /// The comparer counts vectors as equal when they lie within the tolerance of each other.
        /// GetHashCode returns 0 for all of them, because equality within a tolerance is not
        /// transitive and no hash could respect it.
        /// </summary>
        sealed class Vector2Comparer : System.Collections.Generic.IEqualityComparer<Vector2>
        {
            readonly float _tolerance;
            public Vector2Comparer(float tolerance) => _tolerance = tolerance;
            public bool Equals(Vector2 a, Vector2 b) => Vector2.Distance(a, b) <= _tolerance;
            public int GetHashCode(Vector2 v) => 0;
        }
    }
}
