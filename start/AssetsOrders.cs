/*
 * Adds poster items to the item database, registers the cooler box, challenge and poster prefabs
 * by address, and adds the "Orders" and "Challenges" texts. RegisterOrders runs once per item
 * database: a repeat call with the same database returns early, so the posters are not added
 * twice, while a new database from another Register runs it again. Each challenge gets a settings
 * asset and a prefab factory that builds the challenge, its listener and its persistence object.
 * Register must run first, because the wiring reads Persistence, PersistentObjects and
 * CurrentLevelName.
 */
using System.Collections.Generic;
using System.Linq;
using Quatabex.Core;
using Quatabex.Gameplay;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;

namespace Quatabex.Start
{
    /// <summary>The assets of ordering, challenges and marketing: the cooler box the truck brings cooled wares in, the
    /// challenge prefabs at "Challenges/&lt;name&gt;" with their settings, the posters (their items, their wall prefabs and
    /// the decayed remains), and their texts.</summary>
    public static partial class Assets
    {
        public const string DecayedPosterAddress = "Wallables/DecayedPoster";

        /// <summary>
        /// Each address here is one RegisterOrders registers: six daily and three weekly, nine in
        /// all.
        /// </summary>
        public static readonly List<string> DailyChallenges = new() { "Challenges/sell_x_item(minor)", "Challenges/sell_x_type(minor)", "Challenges/order_x_crates(minor)",
            "Challenges/avoid_x_item(minor)", "Challenges/checkout_x_happy_customers(minor)", "Challenges/clean_x_dirt(minor)" };
        public static readonly List<string> WeeklyChallenges = new() { "Challenges/order_x_crates(major)", "Challenges/order_x_crates(bulk)", "Challenges/clean_x_dirt(major)" };

        public static WallableItem Poster { get; private set; }
        public static WallableItem ColaPoster { get; private set; }

        /// <summary>
        /// The database RegisterOrders last ran against.
        /// </summary>
        static ItemDatabase _ordersIn;

        /// <summary>Runs after RegisterShop (the wares and the crate exist), before the first scene loads.</summary>
        public static void RegisterOrders()
        {
            // Loaded synchronously from the address RegisterDatabases uses; a missing database
            // stops the whole step.
            var items = Addressables.LoadAssetAsync<ItemDatabase>("SingletonSO/ItemDatabase").WaitForCompletion();
            if (!items || items == _ordersIn) return;
            _ordersIn = items;

            Addressables.Register(PlaceableUtils.CrateCoolerPrefabAddress, EngineLoop.Asset(() => Scenes.CrateObject("CoolerBox", null, 0, 0)));
            // Employees stock a shelf that runs low: every shelf, the scene's and the placed ones, advertises it.
            Scenes.AdvertiseRefills(Addressables.LoadAssetAsync<GameObject>(ShelfAddress).WaitForCompletion());

            // The numbers after the text are reward, days to complete and max count, so
            // sell_x_item(minor) pays 10 over 1 day with a max count of 5.
            ChallengePrefab("sell_x_item(minor)", "Sell *amount* *what* today", 10, 1, 5, Core.Challenge.ChallengeDurationType.Daily,
                go => go.AddComponent<SellItemChallengeListener>().SetField("CheckoutGameEvent", Get<CheckoutGameEvent>("Checkout")),
                go => go.AddComponent<SellXItemPersistentObject>());
            ChallengePrefab("sell_x_type(minor)", "Sell *amount* wares of the kind *what* today", 10, 1, 8, Core.Challenge.ChallengeDurationType.Daily,
                go => go.AddComponent<SellTypeChallengeListener>().SetField("CheckoutGameEvent", Get<CheckoutGameEvent>("Checkout")),
                go => go.AddComponent<SellXTypePersistentObject>());
            // Uses the same listener and persistence as sell_x_item and differs only by its
            // avoidance task type and a max count of 1.
            ChallengePrefab("avoid_x_item(minor)", "Sell no *what* today", 10, 1, 1, Core.Challenge.ChallengeDurationType.Daily,
                go => go.AddComponent<SellItemChallengeListener>().SetField("CheckoutGameEvent", Get<CheckoutGameEvent>("Checkout")),
                go => go.AddComponent<SellXItemPersistentObject>(), Core.Challenge.TaskType.Avoidance);
            ChallengePrefab("checkout_x_happy_customers(minor)", "Check out *amount* happy customers today", 10, 1, 3, Core.Challenge.ChallengeDurationType.Daily,
                go => go.AddComponent<CheckoutXHappyCustomersChallengeListener>().SetField("CheckoutGameEvent", Get<CheckoutGameEvent>("Checkout")),
                go => go.AddComponent<CheckoutXHappyCustomersPersistentObject>());
            // The three crate challenges share listener and persistence and differ in reward, days
            // and count: 10/1/1 daily, 20/7/2 and 30/7/3 weekly.
            ChallengePrefab("order_x_crates(minor)", "Order *amount* crate of *what* today", 10, 1, 1, Core.Challenge.ChallengeDurationType.Daily,
                go => go.AddComponent<BatchOrderedChallengeListener>(), go => go.AddComponent<BatchOrderedChallengePersistentObject>());
            ChallengePrefab("order_x_crates(major)", "Order *amount* crates of *what* this week", 20, 7, 2, Core.Challenge.ChallengeDurationType.Weekly,
                go => go.AddComponent<BatchOrderedChallengeListener>(), go => go.AddComponent<BatchOrderedChallengePersistentObject>());
            ChallengePrefab("order_x_crates(bulk)", "Order *amount* crates of *what* this week", 30, 7, 3, Core.Challenge.ChallengeDurationType.Weekly,
                go => go.AddComponent<BatchOrderedChallengeListener>(), go => go.AddComponent<BatchOrderedChallengePersistentObject>());
            // Both dirt challenges read the one IntVariable "DirtCleanedToday" from Get.
            ChallengePrefab("clean_x_dirt(minor)", "Clean *amount* dirt spots today", 10, 1, 2, Core.Challenge.ChallengeDurationType.Daily,
                go => go.AddComponent<CleanXDirtChallengeListener>().SetField("dirtCleanedToday", Get<IntVariable>("DirtCleanedToday")),
                go => go.AddComponent<ChallengePersistentObject>());
            ChallengePrefab("clean_x_dirt(major)", "Clean *amount* dirt spots this week", 20, 7, 6, Core.Challenge.ChallengeDurationType.Weekly,
                go => go.AddComponent<CleanXDirtChallengeListener>().SetField("dirtCleanedToday", Get<IntVariable>("DirtCleanedToday")),
                go => go.AddComponent<ChallengePersistentObject>());

            // The Discounty poster adds a 0.05 spawn rate modifier; the cola poster gives the
            // "Vendor_Cola" shopping list effect an add chance of 100.
            Poster = PosterItem(items, "DiscountyPoster", "Discounty poster", go => go.AddComponent<SpawnRateEffector>().SetField("modifier", 0.05f));
            ColaPoster = PosterItem(items, "ColaPoster", "Cola poster",
                go => go.AddComponent<ShoppingListEffector>().SetField("vendorName", "Vendor_Cola").SetField("addChance", 100));
            Addressables.Register(DecayedPosterAddress, EngineLoop.Asset(Scenes.DecayedPosterObject));

            // The report counts the wares unlocked against all the wares there are.
            Get<IntVariable>("NumWaresInTheGame").Value = items.Items.Count(i => i is CommercialItem);
            RegisterOrderStrings();
        }

        /// <summary>A poster item and its wall prefab at "Wallables/&lt;id&gt;", with the effect its effector gives.</summary>
        static WallableItem PosterItem(ItemDatabase items, string id, string name, System.Func<GameObject, PosterEffector> effector)
        {
            // The prefab address set on the item is the one the wall prefab is registered under
            // below.
            var poster = Make<WallableItem>(id).SetField("stringId", id).SetField("itemName", name)
                .SetField("maxStack", 5).SetField("wallablePrefabAddress", "Wallables/" + id).SetField("persistenceSystem", Persistence)
                .SetField("wallablePlacedEvent", Get<GameObjectGameEvent>("WallablePlaced"))
                .SetField("placedSoundER", Sound("Shop/PosterPlaced")).SetField("failSoundER", Sound("UI/Fail"))
                .SetField("availableOnShoppingLists", false);
            poster.sprite = SceneKit.Art(id);
            ((List<Item>)items.GetField("items")).Add(poster);
            // The effector factory is passed on to Scenes.PosterObject together with the item.
            Addressables.Register("Wallables/" + id, EngineLoop.Asset(() => Scenes.PosterObject(poster, effector)));
            return poster;
        }

        /// <summary>A challenge prefab: the challenge with its setting, the listener that counts it and its persistence.</summary>
        static void ChallengePrefab(string name, string text, int reward, int days, int maxCount, Core.Challenge.ChallengeDurationType duration,
            System.Func<GameObject, ChallengeListener> listener, System.Func<GameObject, PersistentObject> persistence,
            Core.Challenge.TaskType taskType = Core.Challenge.TaskType.Counter)
        {
            // The same string is the registry key and the prefab's prefabAddress, e.g.
            // "Challenges/clean_x_dirt(major)".
            string address = "Challenges/" + name;
            // The text is registered under the challenge name, which textRef then uses as its key.
            LocalizationSettings.RegisterTable("en", "Challenges", new Dictionary<string, string> { [name] = text });
            var setting = Make<ChallengeSetting>(name).SetField("textRef", new LocalizedString("Challenges", name));
            setting.reward = reward;
            setting.daysToComplete = days;
            setting.maxCount = maxCount;
            setting.taskType = taskType;
            setting.challengeDurationType = duration;
            // The factory runs listener and persistence on the new GameObject, so each build has
            // its own components, while all builds share the one setting asset.
            Addressables.Register(address, EngineLoop.Asset(() =>
            {
                var go = new GameObject(name);
                go.AddComponent<GuidComponent>();
                // The listener is added before Challenge gets it, and the persistence object is
                // wired to the scene collection and level name from Register.
                var challenge = go.AddComponent<Challenge>().SetField("challengeListener", listener(go));
                challenge.prefabAddress = address;
                challenge.challengeSetting = setting;
                persistence(go).SetField("persistentObjectsInSceneCollection", PersistentObjects).SetField("currentLevelNameVar", CurrentLevelName);
                return go;
            }));
        }

        static void RegisterOrderStrings()
        {
            // Besides order states, the table holds the labels for the computer and printer and
            // the customer mood explainers.
            LocalizationSettings.RegisterTable("en", "Orders", new Dictionary<string, string>
            {
                ["OutForDelivery"] = "An order is on its way", ["AvailableEightSixteen"] = "Orders from 8:00 to 16:00",
                ["UnavailableNight"] = "Not at night", ["UnavailableSunday"] = "No deliveries on Sundays", ["NoOrder"] = "No order",
                ["PC"] = "Use the computer", ["Printer"] = "Print posters",
                ["NotEnoughMoney"] = "Not enough money", ["InventoryFull"] = "No room in your pockets",
                ["PositiveExplainer"] = "Customers love the shop: more of them come.",
                ["NormalExplainer"] = "Customers come as usual.",
                ["NegativeExplainer"] = "Customers are unhappy: fewer of them come.",
            });
        }
    }
}
