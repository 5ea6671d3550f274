/*
 * Plays the shop's working day through input scripts. EnterShop boots the start on first use and
 * moves into the small shop at noon with the clock running, and AtThePC walks to the shop PC so
 * its apps can be clicked. The first group of tests follows whole jobs: ordering, the truck,
 * challenges, dirt, posters, the end-of-day report and the employee. The second group pins down
 * the rules those jobs rest on, such as delivery times, crate caps, rerolls and spawn rates.
 * Results are read from the printed screen, the console output, the money and points variables,
 * and live objects found in the scene.
 */
using System;
using System.Linq;
using Quatabex.Core;
using Quatabex.Gameplay;
using Quatabex.Start;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Quatabex.Tests
{
    /// <summary>Orders and the truck, challenges, posters, the shop report and the employee, through the shop's back rooms.</summary>
    public class OrdersTests : EngineTest
    {
        /// <summary>
        /// Evaluated on each use, so nothing is cached between steps of a test.
        /// </summary>
        static PlayerController Player => PlayerController.Instance;
        static IntVariable Money => Assets.Get<IntVariable>("PlayerMoney");
        static IntVariable Points => Assets.Get<IntVariable>("DiscountyPoints");
        static TruckDeliveryManager Truck => TruckDeliveryManager.Instance;

        /// <summary>Each test plays a fresh game: no objects saved by an earlier test.</summary>
        public OrdersTests() => PersistentObjectsDB.Clear();

        /// <summary>Into the shop with the clock running, on a Sunday noon (the day ends at nine).</summary>
        void EnterShop()
        {
            // A LevelManager left from an earlier call means the game is running, so a second
            // EnterShop only switches level and keeps the clock's time.
            if (!LevelManager.Instance)
            {
                BootStart();
                // Noon on the new game's first day, a Sunday.
                Clock.SetTime(12, 0);
            }
            // Enters at the ShopEntrance entry; EnterLevel runs 2 seconds for the switch.
            EnterLevel(Scenes.ShopSmall + "@ShopEntrance");
            // Sets the clock's new-day speed and turns progression on, so waits in the shop
            // advance the time.
            Clock.SetNewDayMultiplier();
            Clock.EnableTimeProgression();
            RunScript("wait 2");
        }

        /// <summary>
        /// Stands at (4, 3.6) facing up, in front of the PC, presses E, and waits 0.3 seconds for
        /// the desktop before the given lines; the returned text holds all that was printed.
        /// </summary>
        string AtThePC(params string[] lines) => Stand(4f, 3.6f, "up") + RunScript(new[] { "tap <Keyboard>/e", "wait 0.3" }.Concat(lines).ToArray());

        /// <summary>
        /// Builds an order with one batch per (item, units) pair, ready for TruckArrive.
        /// </summary>
        static OrderManager.Order Order(params (CommercialItem item, int units)[] batches)
        {
            var order = new OrderManager.Order();
            foreach (var (item, units) in batches) order.Batches.Add(new OrderManager.Batch(item, units));
            return order;
        }

        /// <summary>
        /// Crates with no contents are skipped by the null check.
        /// </summary>
        static CratePlaceable[] CratesOf(CommercialItem item)
            => Object.FindObjectsOfType<CratePlaceable>().Where(c => c.Contents?.Item == item).ToArray();

        /// <summary>
        /// Single throws unless exactly one challenge has that appearance order; the tests below
        /// use 0 and 1 as the dailies and 2 as the weekly.
        /// </summary>
        static Challenge ChallengeAt(int index) => Object.FindObjectsOfType<Challenge>().Single(c => c.appearanceOrder == index);

        // --- The jobs, from the start ---

        [Fact]
        public void OrderingOnThePC_PaysForTheCrates_AndTheTruckBringsThemAtTheDeliveryTime()
        {
            EnterShop();
            Money.Value = 300;
            // Ware0 is added and raised to 2 crates and ware1 is added once, so the cart totals
            // 125.
            var cart = AtThePC("click OrderingApp", "click Ware0Add", "click Ware0Plus", "click Ware1Add", "click BasketButton", "screen");
            // Day 0 is Sunday, when standard delivery is off.
            Assert.Contains("StandardDelivery/StandardDeliveryReason: text \"No deliveries on Sundays\"", cart);
            Assert.Contains("Cart/CartTotal: text \"125\"", cart);
            var paid = RunScript("click ConfirmOrderButton", "screen");
            // Confirming takes 300 - 125, leaving 175.
            Assert.Equal(175, Money.Value);
            Assert.Contains("OrderConfirmation/OrderConfirmationText", paid);
            RunScript("click CloseConfirmationButton", "click ClosePCButton", "wait 10");
            // Ten seconds in, the truck has not come.
            Assert.Empty(CratesOf(Assets.Apples));

            var arrived = RunScript("wait 20", "screen");
            // By 30 seconds two apple crates have come, plus the milk in a cooler box.
            Assert.Equal(2, CratesOf(Assets.Apples).Length);
            Assert.Equal("CoolerBox(Clone)", CratesOf(Assets.Milk).Single().name);
            // Crates still on the truck are locked and lie above y = 3.
            Assert.All(CratesOf(Assets.Apples), c => Assert.True(c.isLocked && c.transform.position.y > 3));
            Assert.Contains("TruckDelivery/TruckLight: light radius 2.5", arrived);
            Assert.Contains("TruckDelivery/TruckClock/TruckClockFace/TruckClockTime: text \"1:5", arrived);
        }

        [Fact]
        public void OrderingApp_ClickedOnTheLineAfterTheKey_OpensAfterTheDesktopStarted()
        {
            EnterShop();
            var opened = Stand(4f, 3.6f, "up") + RunScript("tap <Keyboard>/e", "click OrderingApp", "screen");
            // The console output and the script's own text are searched together.
            Assert.DoesNotContain("Exception", Output + opened);
            // Clicking the app on the line right after the key still opens it once the desktop is
            // ready.
            Assert.Contains("Ware0", opened);
        }

        [Fact]
        public void Truck_LeavesOnceEmptied_OrWhenItsTimeIsUp()
        {
            EnterShop();
            // Twenty soda make a single crate; 7 seconds let the truck pull up.
            Truck.TruckArrive(Order((Assets.Soda, 20)));
            RunScript("wait 7");
            Assert.True(Truck.IsTruckHere());
            var crate = CratesOf(Assets.Soda).Single().transform.position;
            // Standing 1.1 above the crate and facing down puts it in reach.
            Stand(crate.x, crate.y + 1.1f, "down");
            // Holding E for a second picks the crate up as a crate item.
            RunScript("press <Keyboard>/e", "wait 1", "release <Keyboard>/e", "wait 1");
            Assert.Equal(Assets.CrateItem, Player.InventoryHolder.GetSelectedItemStack().Item);
            // The emptied truck leaves, and the door sound is printed.
            Assert.False(Truck.IsTruckHere());
            Assert.Contains("[sound] event:/SFX/Truck/DoorClose", Output.ToString());

            Truck.TruckArrive(Order((Assets.Soda, 20)));
            RunScript("wait 7");
            // Moving the clock two hours on runs out the truck's time; afterward exactly one soda
            // crate is in the scene.
            Clock.SetTime(Clock.GetClockHours() + 2, Clock.GetClockMinutes());
            RunScript("wait 1");
            Assert.False(Truck.IsTruckHere());
            Assert.Single(CratesOf(Assets.Soda));
        }

        [Fact]
        public void OrderDueAfterTheNight_WaitsWhileTheShopIsAway_AndComesWhenItIsBackTheNextMorning()
        {
            EnterShop();
            Money.Value = 100;
            // Ten minutes before nine, so the express order falls due after the day has ended.
            Clock.SetTime(20, 50);
            OrderManager.Instance.AddItem(Assets.Soda);
            OrderManager.Instance.shippingTime = OrderManager.ShippingTime.Express;
            // ComfirmOrder is expected to accept the order.
            Assert.True(OrderManager.Instance.ComfirmOrder());
            RunScript("wait 30");
            // The 30 seconds take the player to bed, ending in the camper on day 1.
            Assert.Equal((Scenes.PlayerCamper, 1), (LevelManager.Instance.CurrentLevelName, Clock.dayCount));
            // The LevelManager already exists, so this only switches level.
            EnterShop();
            // Back in the shop the next morning, the held-over truck arrives within 6 seconds.
            RunScript("wait 6");
            Assert.Single(CratesOf(Assets.Soda));
        }

        [Fact]
        public void Checkouts_ReachADailyChallenge_ItsBadgeShows_AndItsPointsAreClaimedOnThePC()
        {
            UnityEngine.Random.InitState(1); // the day's dailies hold a sale challenge to reach
            EnterShop();
            var sellers = Object.FindObjectsOfType<Challenge>().Where(c => c.GetComponent<SellItemChallengeListener>() || c.GetComponent<SellTypeChallengeListener>()).ToArray();
            // Takes the first counter-type sale challenge as the one to reach.
            var challenge = sellers.First(c => c.challengeSetting.taskType == Challenge.TaskType.Counter);
            // Only the chosen challenge counts soda: the other daily may be a sale challenge too
            foreach (var seller in sellers)
            {
                if (seller.GetComponent<SellItemChallengeListener>() is { } byItem) byItem.item = seller == challenge ? Assets.Soda : Assets.Milk;
                else seller.GetComponent<SellTypeChallengeListener>().type = seller == challenge ? CommercialItemType.Drinks : CommercialItemType.AnimalProducts;
            }
            // A customer built by hand, carrying 8 soda, is checked out by raising the Checkout
            // event directly.
            var buyer = Make("Buyer", typeof(InventoryHolder), typeof(Customer)).GetComponent<Customer>();
            buyer.InventoryHolder.Inventory.Add(new ItemStack(Assets.Soda, 8));
            Assets.Get<CheckoutGameEvent>("Checkout").Raise(new CheckoutEventArgs { customer = buyer });

            // Half a second lets the listeners count the sale.
            var reached = RunScript("wait 0.5", "screen");
            Assert.Equal(Challenge.ChallengeStatus.Reached, challenge.status);
            // The PC badge shows the number of reached challenges.
            Assert.Contains("ShopPC/PCChallengeBadge/PCChallengeCount: text \"1\"", reached);
            int i = challenge.appearanceOrder;
            var desk = AtThePC("screen");
            Assert.Contains("ChallengesApp/ChallengesAppBadge/ChallengesAppCount: text \"1\"", desk);
            // Claiming adds 10 points and dims the challenge card to alpha 0.3.
            RunScript("click ChallengesApp", "click ClaimChallenge" + i);
            Assert.Equal(10, Points.Value);
            Assert.Equal(0.3f, GameObject.Find("Challenge" + i).GetComponent<CanvasGroup>().alpha);

            RunScript("click ClosePCButton");
            // Leaving and coming back checks that the claim and the challenge setting are kept.
            EnterLevel(Scenes.OutsideShop + "@ShopDoor");
            EnterShop();
            Assert.True(ChallengeAt(i).claimed);
            Assert.Equal(challenge.challengeSetting, ChallengeAt(i).challengeSetting);
        }

        [Fact]
        public void AvoidanceChallenge_FailsOnItsWare_IsReachedByAWeekdayEveningCheckoutWithout_HappyCustomersCount()
        {
            EnterShop();
            Challenge Daily(string name)
            {
                // Instantiates the challenge prefab by address with Innit(5, false) passed as the
                // callback; WaitForCompletion blocks until the object exists.
                return Assets.Persistence.InstantiateAsync("Challenges/" + name, Vector3.zero, Quaternion.identity,
                    go => go.GetComponent<Challenge>().Innit(5, false)).WaitForCompletion().GetComponent<Challenge>();
            }
            // Two avoidance challenges and one happy-customers challenge.
            var (noSoda, noMilk, happy) = (Daily("avoid_x_item(minor)"), Daily("avoid_x_item(minor)"), Daily("checkout_x_happy_customers(minor)"));
            noSoda.GetComponent<SellItemChallengeListener>().item = Assets.Soda;
            noMilk.GetComponent<SellItemChallengeListener>().item = Assets.Milk;
            RunScript("wait 0.1");
            // Day 1 is Monday, and 17:00 is a weekday evening.
            Clock.dayCount = 1;
            Clock.SetTime(17, 0);
            Assert.True(Shop.Instance.RequestStatusChange(ShopStatus.Open));
            var buyer = Make("Buyer", typeof(InventoryHolder), typeof(Customer)).GetComponent<Customer>();
            buyer.InventoryHolder.Inventory.Add(new ItemStack(Assets.Soda, 2));
            // One checkout of 2 soda is raised twice, scored Happy and then Angry.
            Assets.Get<CheckoutGameEvent>("Checkout").Raise(new CheckoutEventArgs { customer = buyer, score = ShopStatsData.Happy });
            Assets.Get<CheckoutGameEvent>("Checkout").Raise(new CheckoutEventArgs { customer = buyer, score = ShopStatsData.Angry });
            // Selling soda fails the no-soda challenge, while checkouts without milk reach the
            // no-milk one.
            Assert.Equal((Challenge.ChallengeStatus.Failed, Challenge.ChallengeStatus.Reached), (noSoda.status, noMilk.status));
            // Only the Happy checkout counts, so the counter is 1 and the challenge is still in
            // progress.
            Assert.Equal((1, Challenge.ChallengeStatus.InProgress), (happy.counter, happy.status));
        }

        [Fact]
        public void Dirt_AppearsInTheOpenShopOnceAllowed_InteractInCleaningModeCleansIt_CountedTodayAndByItsChallenge()
        {
            EnterShop();
            // The same addressed load as above, for the cleaning challenge.
            var challenge = Assets.Persistence.InstantiateAsync("Challenges/clean_x_dirt(minor)", Vector3.zero, Quaternion.identity,
                go => go.GetComponent<Challenge>().Innit(5, false)).WaitForCompletion().GetComponent<Challenge>();
            var shelf = GameObject.Find("SmallShelf").GetComponent<Shelf>();
            // Attraction before any dirt, kept for comparison.
            int attraction = shelf.CalculateAttraction();
            // Spawning is allowed, then the shop opens at 9:00 on Monday.
            DirtSpawnSystem.Instance.AllowDirtSpawning();
            Clock.dayCount = 1;
            Clock.SetTime(9, 0);
            Assert.True(Shop.Instance.RequestStatusChange(ShopStatus.Open));
            RunScript("wait 0.1");
            Clock.SetTime(10, 31); // the first spot comes 30 to 90 minutes after the opening
            Assert.Contains("DirtSpawnSystem/Dirt(Clone): sprite Dirt", RunScript("wait 0.1", "screen"));
            // One spot of dirt lowers the shelf's attraction by 1.
            Assert.Equal(attraction - 1, shelf.CalculateAttraction());

            // With cleaning mode on and the player beside the dirt facing left, E cleans it.
            var cleaned = Stand(-0.6f, -1.2f, "left") + RunScript("click CleaningButton", "tap <Keyboard>/e", "wait 0.2", "screen");
            Assert.Contains("[cursor] CursorSponge", Output.ToString());
            Assert.DoesNotContain("Dirt(Clone)", cleaned);
            Assert.Contains("HUD/Cleaning/CleaningPanel/CleanedToday: text \"1\"", cleaned);
            // Attraction is back to its start value, and the cleaning challenge has counted 1.
            Assert.Equal((attraction, 1), (shelf.CalculateAttraction(), challenge.counter));
        }

        [Fact]
        public void Interact_OutsideCleaningMode_LeavesTheDirt()
        {
            EnterShop();
            // Dirt placed just left of where the player will stand.
            var dirt = DirtSpawnSystem.Instance.SpawnDirt(new Vector2(-1.5f, -1.2f));
            Stand(-0.6f, -1.2f, "left");
            RunScript("tap <Keyboard>/e", "wait 0.2");
            // A destroyed Unity object tests false, so true here means the dirt is still there.
            Assert.True(dirt);
            Assert.Equal(0, Assets.Get<IntVariable>("DirtCleanedToday").Value);
        }

        [Fact]
        public void Poster_UnlockedWithPoints_PrintedAndHung_ShortensTheCustomersSpawnDelay()
        {
            EnterShop();
            // Ten points buy the poster offer, and 15 money covers the print.
            Points.Value = 10;
            Money.Value = 15;
            AtThePC("click ChallengesApp", "click BenefitsButton", "click WebshopOffer0", "click WebshopConfirmButton", "click ClosePCButton");
            Assert.Equal(0, Points.Value);
            // The printer is reached from (7, 3.6), facing up.
            Stand(7f, 3.6f, "up");
            RunScript("tap <Keyboard>/e", "wait 0.3", "click PrintButton", "click ClosePrinterButton");
            // Printing costs 10, so 15 - 10 leaves 5.
            Assert.Equal(5, Money.Value);
            Assert.Equal(Assets.Poster, Player.InventoryHolder.GetSelectedItemStack().Item);

            // At (1.5, 1.2) facing up the wall is in reach, and E hangs the poster from the hand.
            var hung = Stand(1.5f, 1.2f, "up") + RunScript("tap <Keyboard>/e", "wait 0.3", "screen");
            Assert.Contains("DiscountyPoster(Clone): sprite DiscountyPoster", hung);
            Assert.Contains("[WallablePlaced] DiscountyPoster(Clone)", Output.ToString());
            Assert.Null(Player.InventoryHolder.GetSelectedItemStack());
            // One hung poster gives a spawn modifier of 0.95, checked to 3 decimals.
            Assert.Equal(0.95f, PosterManager.Instance.CustomerSpawnModifier(), 3);
        }

        [Fact]
        public void ShopReport_WhenTheShopHasClosed_ShowsTheDaysReactions_PaysForLoves_AndSetsTheSpawnRate()
        {
            EnterShop();
            var stats = GlobalDataManager.Instance.shopStatsData;
            // The day's stats are opened for today before the sale and the customers are recorded.
            stats.EnsureDay(Clock.dayCount);
            stats.RecordSale("item_apples", 3, false);
            foreach (var opinion in new[] { ShopStatsData.Love, ShopStatsData.Love, ShopStatsData.Happy }) stats.RecordCustomer(opinion, 3);
            Money.Value = 0;
            var status = Assets.Get<ShopStatusVariable>("ShopStatus");
            // IsClosing and then Closed, in that order, close the shop and bring up the report.
            status.Value = ShopStatus.IsClosing;
            status.Value = ShopStatus.Closed;

            // Fourteen seconds let the report run through.
            var report = RunScript("wait 14", "screen");
            // Input is handed back once the report has run.
            Assert.True(GamepadManager.InputEnabled);
            Assert.Contains("Performance/LoveCount: text \"x2\"", report);
            Assert.Contains("Performance/HappyCount: text \"x1\"", report);
            // Money starts at 0, so the 40 here is the pay for the two loves.
            Assert.Equal(40, Money.Value);
            Assert.Contains("ApprovalRating/ApprovalToday: text \"83%\"", report);
            Assert.Contains("ApprovalRating/ApprovalRating: text \"27%\"", report);
            Assert.Contains("ApprovalEffect: text \"Customers are unhappy: fewer of them come.\"", report);
            // The low rating sets the slow spawn rate.
            Assert.Equal(Shop.SpawnRateType.Slow, Shop.Instance.spawnRateType);
            Assert.Contains("WaresSold/SoldWare0/SoldWare0Count: text \"x3\"", report);
            Assert.Contains("OtherStats/MoneyGained: text \"49", report);
        }

        [Fact]
        public void ShopReport_CountsTheHungVendorPoster()
        {
            EnterShop();
            // The cola poster is marked unlocked before it is hung.
            GlobalDataManager.Instance.PostersUnlocked[Assets.ColaPoster.StringId] = true;
            Player.transform.position = new Vector3(1.5f, 1.2f, 0);
            // The player stands below the wall point (1.5, 2.6) while OnUse hangs the poster
            // there.
            Assets.ColaPoster.OnUse(new ItemStack(Assets.ColaPoster, 1), new Vector2(1.5f, 2.6f));
            RunScript("wait 0.1");
            var status = Assets.Get<ShopStatusVariable>("ShopStatus");
            status.Value = ShopStatus.IsClosing;
            status.Value = ShopStatus.Closed;

            var report = RunScript("wait 14", "screen");
            Assert.Contains("VendorPosters/ColaPosterCount/ColaPosterNumber: text \"x1\"", report);
            Assert.DoesNotContain("NoVendorPosters", report);
        }

        [Fact]
        public void Employee_FetchesWaresFromACrate_ForALowShelf_AndForTheFridge()
        {
            EnterShop();
            Find<Shelf>("SmallShelf").AddToShelf(new ItemStack(Assets.Apples, 2), 2, out _);
            Find<Shelf>("Crate").AddToShelf(new ItemStack(Assets.Apples, 20), 20, out _);
            RunScript("wait 16");
            // The crate's 20 lose 8: 5 take the small shelf from 2 to 7, and 3 stay in the
            // employee's inventory.
            Assert.Equal(7, Find<Shelf>("SmallShelf").EntityItem.ItemStack.Quantity);
            Assert.Equal(12, Find<Shelf>("Crate").EntityItem.ItemStack.Quantity);
            Assert.Equal(3, GameObject.Find("ChesterLogic").GetComponent<InventoryHolder>().Inventory.GetItemCount(Assets.Apples));

            Find<Fridge>("Fridge").ItemStack = new ItemStack(Assets.Milk, 2);
            // Twenty cooled milk crates appear in the truck area for the employee to draw from.
            PlaceableUtils.SpawnCrates(Assets.Milk, 20, Find<TruckDeliveryArea>("TruckDeliveryArea"), Assets.Cooled,
                Assets.Get<PlaceableGameEvent>("PlaceablePlaced"), Assets.Persistence);
            // Thirty seconds for the fridge trips: 2 + 5 + 5 = 12.
            RunScript("wait 30");
            // Five wares a trip, until the fridge is more than half full.
            Assert.Equal(12, Find<Fridge>("Fridge").ItemStack.Quantity);
        }

        // --- The rules they rest on ---

        [Theory]
        [InlineData(0, 10, "No deliveries on Sundays", "")]
        [InlineData(1, 7, "Orders from 8:00 to 16:00", "")]
        [InlineData(1, 10, "", "")]
        public void DeliveryTimes_StandardOnWorkdaysFromEightToSixteen_ExpressAnyDay(int day, int hour, string standard, string express)
        {
            // Day 0 is Sunday and day 1 Monday; the hour falls inside or outside the standard
            // window.
            EnterShop();
            Clock.dayCount = day;
            Clock.SetTime(hour, 0);
            AtThePC("click OrderingApp");
            // The toggle group and each button's disabled-reason text are private fields, read by
            // reflection.
            var toggles = ((Core.ToggleGroup)Object.FindObjectOfType<OrderingUI>().GetField("_shippingTimeToggle")).buttons;
            // An empty reason means the option is enabled; express has none in every case here.
            Assert.Equal(new[] { standard, express }, toggles.Select(t => ((TMPro.TMP_Text)t.GetField("disabledReasonTmp")).text));
            // When standard is unavailable, the selection falls to express.
            Assert.Equal(standard == "" ? OrderManager.ShippingTime.Standard : OrderManager.ShippingTime.Express, OrderManager.Instance.shippingTime);
        }

        [Fact]
        public void Caps_AWareHasAtMostFiveCrates_AndADeliveryTwentySix()
        {
            EnterShop();
            var orders = OrderManager.Instance;
            // Six adds of soda stop at 100 units, so a ware is held to five crates.
            for (int i = 0; i < 6; i++) orders.AddItem(Assets.Soda);
            Assert.Equal(100, orders.QuantityInOrder(Assets.Soda));
            AtThePC("click OrderingApp");
            // With 21 crates already on the truck, the five soda crates make 26, and adding
            // another ware is refused.
            Truck.cratesInTruck = 21;
            RunScript("click Ware0Add");
            Assert.Equal(5, orders.crateCount);
        }

        [Fact]
        public void NotEnoughMoney_TheCartCantBePaid_AndNothingIsTaken()
        {
            EnterShop();
            Money.Value = 30;
            // Ware0 alone costs more than 30, so the confirm button stays inactive and no money is
            // taken.
            AtThePC("click OrderingApp", "click Ware0Add", "click BasketButton", "wait 0.1", "click ConfirmOrderButton");
            Assert.Equal(30, Money.Value);
            Assert.False(Truck.HasOrder());
            Assert.False(GameObject.Find("ConfirmOrderButton").GetComponent<ClickButton>().active);
        }

        [Fact]
        public void DailyChallenges_AreRerolledOnce_AndReplacedTheNextDay_TheWeeklyLasts()
        {
            EnterShop();
            var first = ChallengeAt(0);
            // Index 2 is the weekly challenge.
            var weekly = ChallengeAt(2);
            // Rerolling daily 0 brings a challenge unlike both the old one and daily 1, and hides
            // the reroll button.
            AtThePC("click ChallengesApp", "click RerollChallenge0");
            var second = ChallengeAt(0);
            Assert.NotEqual(first.prefabAddress, second.prefabAddress);
            Assert.NotEqual(ChallengeAt(1).prefabAddress, second.prefabAddress);
            Assert.False(GameObject.Find("Challenge0").transform.Find("RerollChallenge0").gameObject.activeSelf);

            // A new day and a refresh replace the daily with a fresh one that may reroll again,
            // while the weekly stays.
            Clock.dayCount++;
            ChallengeManager.Instance.Refresh();
            RunScript("wait 0.1");
            Assert.NotSame(second, ChallengeAt(0));
            Assert.False(ChallengeAt(0).hasRerolled);
            Assert.Same(weekly, ChallengeAt(2));
            // Seven days after it started, the weekly has expired.
            Clock.dayCount += 6;
            Assert.True(weekly.HasDateExpired());
        }

        [Fact]
        public void OrderChallenges_NameOnlyWaresTheOrderingAppSells_AndLeaveTheTutorialsDeliveryUncounted()
        {
            EnterShop();
            for (int i = 0; i < 30; i++)
            {
                // Thirty rerolls of the weekly check that no order challenge names cola.
                ChallengeManager.Instance.RerollChallenge(2);
                RunScript("wait 0.1");
                Assert.All(Object.FindObjectsOfType<BatchOrderedChallengeListener>(), l => Assert.NotSame(Assets.Cola, l.specificItem));
            }
            var weekly = ChallengeAt(2);
            weekly.GetComponent<BatchOrderedChallengeListener>().specificItem = Assets.Apples;
            // The tutorial's crates arrive without counting toward the order challenge.
            Truck.TutorialCrates();
            RunScript("wait 1");
            Assert.Equal(0, weekly.counter);
        }

        [Fact]
        public void ReachedChallenges_AreSignedOnThePC_TheSkipTimeSignShowsBeforeNineOnWorkdays()
        {
            EnterShop();
            // Monday at 8:00 shows the skip-time sign; at 9:00 it is gone.
            Clock.dayCount = 1;
            Clock.SetTime(8, 0);
            Assert.Contains("ShopPC/SkipTimeSign: sprite SkipTimeSign", RunScript("wait 0.1", "screen"));
            Clock.SetTime(9, 0);
            Assert.DoesNotContain("SkipTimeSign", RunScript("wait 0.1", "screen"));
        }

        [Theory]
        [InlineData(30, 30, 30, Shop.SpawnRateType.Slow)]
        [InlineData(60, 50, 40, Shop.SpawnRateType.Normal)]
        [InlineData(100, 80, 60, Shop.SpawnRateType.Fast)]
        public void ApprovalRating_OfTheLastThreeDays_SetsTheSpawnRate(int today, int yesterday, int before, Shop.SpawnRateType rate)
        {
            EnterShop();
            var stats = GlobalDataManager.Instance.shopStatsData;
            // Three days of ratings, listed today first.
            stats.dayCount = Clock.dayCount;
            stats.CARs = new() { today, yesterday, before };
            var menu = OpenGameMenuScript.Instance;
            // The marketing menu is opened through its coroutine, and 14 seconds let it set the
            // spawn rate.
            menu.StartCoroutine(menu.OpenMarketing());
            RunScript("wait 14");
            Assert.Equal(rate, Shop.Instance.spawnRateType);
        }

        [Fact]
        public void Poster_DecaysAfterItsLifetime_ItsRemainsGoTwoDaysLater()
        {
            EnterShop();
            Player.transform.position = new Vector3(1.5f, 1.2f, 0);
            Assets.Poster.OnUse(new ItemStack(Assets.Poster, 1), new Vector2(1.5f, 2.6f));
            RunScript("wait 0.1");
            // A hung poster decays 7 days after today.
            Assert.Equal(Clock.dayCount + 7, Object.FindObjectOfType<PosterWallable>().decayDay);

            EnterLevel(Scenes.PlayerCamper + "@Bed");
            // Seven days pass and the new-day event is raised while the player is away from the
            // shop.
            Clock.dayCount += 7;
            Assets.Get<GameEvent>("TransitionedToNewDay").Raise();
            EnterShop();
            // Back in the shop, the poster has become a decayed one and the spawn modifier is back
            // to 1.
            Assert.Null(Object.FindObjectOfType<PosterWallable>());
            Assert.NotNull(Object.FindObjectOfType<DecayedPoster>());
            Assert.Equal(1f, PosterManager.Instance.CustomerSpawnModifier());

            EnterLevel(Scenes.PlayerCamper + "@Bed");
            // Two further days pass, and the remains are gone.
            Clock.dayCount += 2;
            EnterShop();
            Assert.Null(Object.FindObjectOfType<DecayedPoster>());
        }

    }
}
