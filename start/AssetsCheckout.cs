/*
 * Builds the shop's checkout assets. These are the opening hours per weekday, customer spawn
 * timing and three customers, the chat icon, the belt item prefab, the close-up wares and the
 * "Shop" texts. Each customer gets settings, a selection rule and a prefab registered at
 * "NPCs/Customers/<name>". Customer prefabs wire a logic child (movement, shopping, queueing and a
 * thought bubble) to a root enabler, and take shared scene collections and events from Get by
 * name. RegisterCheckout needs Register and RegisterShop to have run, since it loads the
 * IconDatabase and reads the wares.
 */
using System;
using System.Collections.Generic;
using Pathfinding;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using TMPro;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Localization.Settings;

namespace Quatabex.Start
{
    /// <summary>The shop's opening hours, the customers (their settings and prefabs at "NPCs/Customers/&lt;name&gt;") and how
    /// they are chosen, the wares' belt models of the barcode scanner, and the shop's texts.</summary>
    public static partial class Assets
    {
        public const string CustomerAddress = "NPCs/Customers/";
        public const string BeltItemAddress = "Checkout/BeltItem";

        public static ShopSettings ShopHours { get; private set; }
        public static CustomerSpawnSettings CustomerSpawns { get; private set; }
        public static List<BeltWare> BeltWares { get; private set; }
        public static NPCSettings Elmer { get; private set; }

        /// <summary>Runs after RegisterShop (the wares exist), before the first scene loads.</summary>
        public static void RegisterCheckout()
        {
            // Sunday has no entry; each other day gets one span on the full hour, with Saturday
            // running 9:00 to 14:00.
            ShopHours = Make<ShopSettings>("ShopSettings").SetField("openingTimes", new List<ShopSettings.DayOpeningTimes>
            {
                Hours(DayOfWeek.Monday, 8, 18), Hours(DayOfWeek.Tuesday, 8, 18), Hours(DayOfWeek.Wednesday, 8, 18),
                Hours(DayOfWeek.Thursday, 8, 18), Hours(DayOfWeek.Friday, 8, 18), Hours(DayOfWeek.Saturday, 9, 14),
            });

            CustomerSpawns = Make<CustomerSpawnSettings>("CustomerSpawnSettings");
            // The first customer comes after a delay in the 3–5 range, and later ones use the
            // min/max pairs: 15–25 normally, 25–40 slow and 8–12 fast.
            CustomerSpawns.firstCustomerSpawnDelayRange = new Vector2(3, 5);
            CustomerSpawns.minDelay = 15;
            CustomerSpawns.maxDelay = 25;
            CustomerSpawns.minDelaySlow = 25;
            CustomerSpawns.maxDelaySlow = 40;
            CustomerSpawns.minDelayFast = 8;
            CustomerSpawns.maxDelayFast = 12;
            // The first days of a new game are calmer: half as many customers again on day 0, the full rate from day 5.
            CustomerSpawns.introSpawnCurve = new AnimationCurve(new Keyframe(0, 1.5f), new Keyframe(1, 1));
            // Both curves are flat between keys 0 and 24, giving a delay factor of 1 and a limit
            // of 3 customers at a time throughout, with a single rush hour entry of 12.
            CustomerSpawns.SetField("spawnDelayModiferCurve", AnimationCurve.Constant(0, 24, 1))
                .SetField("maxCustomersAtATime", AnimationCurve.Constant(0, 24, 3))
                .SetField("RushHourTimes", new List<float> { 12f })
                .SetField("availableCustomers", new List<CustomerSpawnSettings.CustomerSelectionEntry>
                {
                    Customer("Otto", PersonalityType.Friendly, Option(0, 1, 0, 24 * 60)),
                    Customer("Lena", PersonalityType.Chatty, Option(0, 1, 8 * 60, 14 * 60, DayOfWeek.Monday, DayOfWeek.Tuesday,
                        DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday)),
                    Customer("Bruno", PersonalityType.Grumpy, Option(0, 0.5f, 0, 24 * 60)),
                });

            Elmer = Make<NPCSettings>("Elmer");
            Elmer.npcName = "Elmer";
            Elmer.baseSpeed = 1.5f;

            // Loads the icon database RegisterDatabases registered, synchronously; if it is
            // missing, the chat icon is not set.
            var icons = Addressables.LoadAssetAsync<IconDatabase>("SingletonSO/IconDatabase").WaitForCompletion();
            if (icons) icons.chatIconPrefab = EngineLoop.Asset(() => SceneKit.SpriteObject("ChatIcon").gameObject);
            Addressables.Register(BeltItemAddress, EngineLoop.Asset(BeltItem));
            // BeltWare reads each ware's StringId, so Apples, Milk, Soda and Cola must already be
            // set.
            BeltWares = new List<BeltWare> { BeltWare(Apples), BeltWare(Milk), BeltWare(Soda), BeltWare(Cola) };
            RegisterCheckoutStrings();
        }

        /// <summary>
        /// One opening span per day on the full hour: Hours(DayOfWeek.Monday, 8, 18) gives 8:00 to
        /// 18:00.
        /// </summary>
        static ShopSettings.DayOpeningTimes Hours(DayOfWeek day, int open, int close) => new()
        {
            day = day,
            entries = new List<ShopOpeningTimeEntry> { new() { startClockTime = new Vector2Int(open, 0), endClockTime = new Vector2Int(close, 0) } },
        };

        /// <summary>
        /// The days are copied into a new list; with no days given, it stays empty.
        /// </summary>
        static CustomerSelectionOption Option(int priority, float weight, int start, int end, params DayOfWeek[] days) => new()
        {
            priority = priority, weight = weight, startTotalMinutes = start, endTotalMinutes = end, days = new List<DayOfWeek>(days),
        };

        static CustomerSpawnSettings.CustomerSelectionEntry Customer(string name, PersonalityType personality, CustomerSelectionOption option)
        {
            var settings = Make<NPCSettings>(name);
            settings.npcName = name;
            settings.npcPrefab = EngineLoop.Asset(() => CustomerPrefab(name, settings, personality));
            // The prefab is registered under the customer's name, e.g. "NPCs/Customers/Otto", and
            // the prefab factory receives the settings made above.
            Addressables.Register(CustomerAddress + name, settings.npcPrefab);
            // Each customer has exactly one selection option, in a settings asset named like
            // "OttoSelection".
            var selection = Make<CustomerSelectionSettings>(name + "Selection");
            selection.customerSelectionOptions = new List<CustomerSelectionOption> { option };
            return new CustomerSpawnSettings.CustomerSelectionEntry { customerName = name, customerSelectionSettings = selection };
        }

        /// <summary>A customer: the root (CustomerEnabler) and its logic child, inactive until the customer has stepped in,
        /// which walks (AIPath, Seeker, HumanController), shops (Customer, InventoryHolder), queues and thinks out loud.</summary>
        static GameObject CustomerPrefab(string name, NPCSettings settings, PersonalityType personality)
        {
            // The root carries only the CustomerEnabler; all behaviour sits on the logic child
            // below it.
            var root = new GameObject(name);
            var logic = SceneKit.Go(name + "Logic", root.transform);
            // Deactivated before its components are added, so none of their Awake or OnEnable runs
            // while the prefab is built.
            logic.SetActive(false);
            var sprite = SceneKit.SpriteObject(name + "Sprite", logic.transform);
            // The animator and renderer both sit on the sprite object, and the same gfx is handed
            // to NPC, HumanController and CustomerEnabler.
            var gfx = sprite.gameObject.AddComponent<HumanCommonGFX>().SetField("animator", sprite.gameObject.AddComponent<Animator>())
                .SetField("spriteRenderer", sprite);
            var bubbleObject = SceneKit.Go("ThoughtBubble", logic.transform, 0, 1.2f);
            var bubbleRoot = SceneKit.SpriteObject("Bubble", bubbleObject.transform).gameObject;
            var icon = SceneKit.SpriteObject("BubbleIcon", bubbleRoot.transform);
            icon.sprite = null;
            var timer = SceneKit.SpriteObject("BubbleTimer", bubbleRoot.transform, 0, -0.4f).transform;
            var bubble = bubbleObject.AddComponent<ThoughtBubble>().SetField("bubbleRoot", bubbleRoot).SetField("iconRenderer", icon)
                .SetField("animatedIconParent", bubbleRoot.transform).SetField("timerBar", timer);

            // NPCsInScene, CustomersInScene and CustomerLeftShop come from Get, so every customer
            // shares one collection or event with any other code asking for those names.
            var npc = logic.AddComponent<NPC>().SetField("npcSettings", settings).SetField("humanCommonGfx", gfx).SetField("thoughtBubble", bubble)
                .SetField("parentGO", root).SetField("npcsInSceneCollection", Get<NPCCollection>("NPCsInScene"));
            var aiPath = logic.AddComponent<AIPath>();
            var seeker = logic.AddComponent<Seeker>();
            // HumanController gets the AIPath and Seeker added just above, along with the thought
            // bubble.
            var human = logic.AddComponent<HumanController>().SetField("pathFollower", aiPath).SetField("gfx", gfx).SetField("seeker", seeker)
                .SetField("thoughtBubbleBehaviour", bubble);
            logic.AddComponent<InventoryHolder>();
            logic.AddComponent<BinderBlackboard>();
            var customer = logic.AddComponent<Customer>().SetField("angryIcon", SceneKit.Art("AngryIcon")).SetField("happyIcon", SceneKit.Art("HappyIcon"))
                .SetField("customersInSceneCollection", Get<CustomerCollection>("CustomersInScene"))
                .SetField("customerLeftShopEvent", Get<CustomerGameEvent>("CustomerLeftShop"));
            customer.personality = personality;
            customer.sprite = SceneKit.Art(name + "Portrait");
            logic.AddComponent<QueueBehavior>().SetField("customer", customer).SetField("humanController", human);
            // The root's enabler holds the inactive logic child and the parts built above.
            root.AddComponent<CustomerEnabler>().SetField("logic", logic).SetField("gfx", gfx).SetField("customer", customer).SetField("npc", npc);
            return root;
        }

        /// <summary>A ware as the conveyor belt shows it: its sprite and quantity, bouncing when placed or taken.</summary>
        static GameObject BeltItem()
        {
            var sprite = SceneKit.SpriteObject("BeltItem");
            sprite.sprite = null;
            var gfx = sprite.gameObject.AddComponent<EntityItemGfx>().SetField("animator", sprite.gameObject.AddComponent<Animator>());
            // The quantity label is a world-space TextMeshPro child, not a UI text.
            gfx.textMeshPro = SceneKit.Go("Quantity", sprite.transform, 0.3f, -0.3f).AddComponent<TextMeshPro>();
            return sprite.gameObject;
        }

        /// <summary>A ware in the scanner's close-up, its barcode on the side its type gives (CommercialItem.TypeToAngle).</summary>
        static BeltWare BeltWare(CommercialItem item) => EngineLoop.Asset(() =>
        {
            var go = new GameObject("BeltWare " + item.StringId);
            // Zero gravity keeps the ware from falling while it still has a physics body.
            go.AddComponent<Rigidbody2D>().gravityScale = 0;
            var sprite = SceneKit.SpriteObject(item.StringId + "Closeup", go.transform);
            // Each ware gets its own standard material, while the highlight material is the one
            // shared WareHighlight.
            var ware = go.AddComponent<BeltWare>().SetField("sr", sprite)
                .SetField("standardMat", new Material(Shader.Find("Sprites/Default")) { name = "WareStandard" })
                .SetField("highlightMat", WareHighlight);
            // One barcode texture per side, each set on the field named barcodeSprite plus the
            // side, e.g. barcodeSpriteTiltUp.
            foreach (var side in new[] { "TiltUp", "Horizontal", "TiltDown", "Vertical" })
                ware.SetField("barcodeSprite" + side, new Texture2D(16, 16) { name = "Barcode" + side });
            ware.item = item;
            ware.quantityTMP = SceneKit.Go("Quantity", go.transform, 0.4f, -0.4f).AddComponent<TextMeshPro>();
            return ware;
        });

        static Material _wareHighlight;
        /// <summary>
        /// Created on first read and reused afterwards, so all wares share one highlight material.
        /// </summary>
        public static Material WareHighlight => _wareHighlight ??= new Material(Shader.Find("Quatabex/WareShine")) { name = "WareShine" };

        static void RegisterCheckoutStrings()
        {
            // Most keys come in pairs, a title and its "Body" text such as "Closed" and
            // "ClosedBody"; the last three are single labels.
            LocalizationSettings.RegisterTable("en", "Shop", new Dictionary<string, string>
            {
                ["OpenForBusiness"] = "Open for business", ["OpenForBusinessBody"] = "Customers can come in now.",
                ["AboutToClose"] = "Closing soon", ["AboutToCloseBody"] = "The shop closes in half an hour: no more browsing.",
                ["Closed"] = "Closed", ["ClosedBody"] = "The last customer has left: the shop is closed.",
                ["WillOpen"] = "Opening soon", ["WillOpenBody"] = "The shop opens in half an hour.",
                ["ForgotToOpen"] = "Time to open", ["ForgotToOpenBody"] = "The shop can open now: turn the sign at the door.",
                ["TooEarly"] = "Too early", ["TooEarlyBody"] = "The shop doesn't open yet.",
                ["ClosedForToday"] = "Closed for today", ["ClosedForTodayBody"] = "No more opening hours today.",
                ["Sign"] = "Turn the sign", ["CashRegister"] = "Cash register", ["Checkout"] = "PAY",
            });
        }
    }
}
