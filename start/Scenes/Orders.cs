/*
 * Builds the shop's back-room systems in code: the delivery truck, the office computer with its
 * ordering and challenge programs, the poster printer and wall, dirt spawning, the employee and
 * the grid changes around the storeroom. BuildShopOrders runs the builders in order and passes
 * their results between them: the truck manager goes to the tutorials, and the two program UIs,
 * built under one canvas, go to the PC and to the challenge manager. Each UI builder deactivates
 * the parts that start hidden, wires its component through chained SetField calls and returns it.
 * Shared assets such as the player's money, the points variable and the dirt flag are looked up by
 * name and handed to several components.
 */
using System.Collections.Generic;
using FMODUnity;
using Pathfinding;
using Quatabex.AI;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using TMPro;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using static Quatabex.Start.SceneKit;
using ToggleGroup = Quatabex.Core.ToggleGroup;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>The shop's back rooms: the truck's loading space behind the storeroom gate, the office with the
        /// computer (ordering and challenges) and the poster printer, the wall posters hang on, the employee, and the
        /// dirt that the floor gets once allowed.</summary>
        static void BuildShopOrders()
        {
            // The computer's screens and the printer screen are built under this one canvas, and
            // BuildPC later adds the PC component to it.
            var pcCanvas = UiCanvas("PCCanvas").transform;
            Go("OrderManager").AddComponent<OrderManager>().SetField("playerMoney", Assets.Get<IntVariable>("PlayerMoney"));
            // The truck manager built here is passed to the tutorials at the end, and BuildTruck
            // needs the OpenLight object to already be in the scene.
            var truck = BuildTruck();
            // Both programs are built before BuildPC, which moves them under its desktop; the
            // challenge UI also goes to the challenge manager below.
            var challenges = BuildChallengeProgram(pcCanvas);
            var ordering = BuildOrderingProgram(pcCanvas);
            BuildPC(pcCanvas, ordering, challenges);
            // The challenge lists are copied into new lists, so the manager does not hold the
            // Assets list objects themselves. The manager and the dirt spawner below both look up
            // the AllowDirtSpawn flag by the same name.
            Go("ChallengeManager").AddComponent<ChallengeManager>().SetField("dailyChallenges", new List<string>(Assets.DailyChallenges))
                .SetField("weeklyChallenges", new List<string>(Assets.WeeklyChallenges)).SetField("challengeUI", challenges)
                .SetField("discountyPoints", Assets.Get<IntVariable>("DiscountyPoints")).SetField("persistenceSystem", Assets.Persistence)
                .SetField("allowDirtSpawn", Assets.Get<BoolVariable>("AllowDirtSpawn"));
            // The spawner sits at (-1.5, -1.2) with a spawn area size of 0.5 by 0.5 and uses
            // DirtObject as its prefab.
            Go("DirtSpawnSystem", null, -1.5f, -1.2f).AddComponent<DirtSpawnSystem>().SetField("allowDirtSpawn", Assets.Get<BoolVariable>("AllowDirtSpawn"))
                .SetField("dirtCleanedToday", Assets.Get<IntVariable>("DirtCleanedToday")).SetField("shopStatusVar", Assets.Get<ShopStatusVariable>("ShopStatus"))
                .SetField("dirtPrefab", EngineLoop.Asset(DirtObject)).SetField("spawnAreaSize", new Vector2(0.5f, 0.5f)).SetField("cleanedSoundER", Assets.Sound("Shop/DirtCleaned"));
            BuildPrinter(pcCanvas);
            BuildPosterWall();
            // GameObject.Find returns null when no active SmallShelf is in the scene, and
            // AdvertiseRefills then does nothing.
            AdvertiseRefills(GameObject.Find("SmallShelf"));
            OpenStoreroomDoorway();
            BuildEmployee();
            // The tutorials are built last, so every object above already exists when they are
            // built.
            BuildShopTutorials(truck);
        }

        /// <summary>A dirt spot: a placeholder on the dirt layer, pointed at with the sponge in cleaning mode.</summary>
        static GameObject DirtObject()
        {
            // The dirt is built at the origin with a 1 by 1 interactive area, as the body of the
            // prefab.
            var go = Interactive("Dirt", null, 0, 0, Vector2.one, out var gfx);
            // Setting the layer changes only the root object; its children keep their own layers.
            go.layer = StaticVariables.Layers.Dirt;
            go.AddComponent<DirtSpot>().SetField("focusGfx", gfx).SetField("cursorOverride", Assets.Cursor("CursorSpongeOnFocus"));
            return go;
        }

        // --- The truck ---

        /// <summary>The delivery truck backs up to the storeroom's back gate: its bed is two rows of thirteen cells
        /// behind the storeroom (the 26 crates a delivery may hold); the gate, the dark over the bed and the lights open
        /// when it arrives.</summary>
        static TruckDeliveryManager BuildTruck()
        {
            // The gate, dark sprites, lights, clock and driver are all children of this root, so
            // their positions are relative to (-1.5, 5).
            var truck = Go("TruckDelivery", null, -1.5f, 5f);
            // The delivery area sits apart from the truck root at (-8, 5), and its NamedArea
            // offset (6.5, 1) is exactly half of the 13 by 2 size.
            var area = Go("TruckDeliveryArea", null, -8, 5).AddComponent<TruckDeliveryArea>().SetField("sizeInCells", new Vector2Int(13, 2));
            area.gameObject.AddComponent<NamedArea>().SetField("size", new Vector2(13, 2)).SetField("offset", new Vector2(6.5f, 1));
            var gate = SpriteObject("TruckGate", truck.transform);
            var gateCollider = gate.gameObject.AddComponent<BoxCollider2D>();
            // The gate collider is as wide as the bed's 13 cells and 0.4 units deep.
            gateCollider.size = new Vector2(13, 0.4f);
            // Two dark sprites, at heights 1 and 2.2, are handed to the manager as hider and
            // hiderGateTop.
            var hider = SpriteObject("TruckDark", truck.transform, 0, 1f);
            var hiderTop = SpriteObject("TruckDarkTop", truck.transform, 0, 2.2f);
            // This local helper makes each truck light a child of the truck at height 1 with an
            // outer radius of 2.5. The calls at x -3 and 3 place the two lights symmetrically
            // about the truck's root.
            Light2D Light(string name, float x)
            {
                var light = Go(name, truck.transform, x, 1).AddComponent<Light2D>();
                light.pointLightOuterRadius = 2.5f;
                return light;
            }
            // The clock sits at (2.5, -0.6) on the truck, and its fill is a child of the face, 0.3
            // below it. The TruckClock component is on the clock root, while clockRoot points at
            // the face.
            var clock = Go("TruckClock", truck.transform, 2.5f, -0.6f);
            var face = SpriteObject("TruckClockFace", clock.transform);
            var fill = SpriteObject("TruckClockFill", face.transform, 0, -0.3f);
            clock.AddComponent<TruckClock>().SetField("clockRoot", face.gameObject).SetField("fillRenderer", fill)
                .SetField("timeTMP", Go("TruckClockTime", face.transform).AddComponent<TextMeshPro>());
            // The driver's interaction starts disabled and is handed to the manager as
            // guyNPCInteraction; the discard drops the graphics that Interactive returns.
            var driver = Interactive("TruckDriver", truck.transform, 1.5f, -0.6f, new Vector2(0.6f, 0.8f), out _).AddComponent<NPCInteraction>();
            driver.disabled = true;
            // The backing sound gets its own emitter on the truck root, while the other truck
            // sounds are passed to the manager as event references.
            var backing = truck.AddComponent<StudioEventEmitter>();
            backing.EventReference = Assets.Sound("Truck/Backing");
            // Every truck part above is wired into this one manager, and the two lights are
            // created inside the chain by the local helper.
            var manager = truck.AddComponent<TruckDeliveryManager>().SetField("cooledTag", Assets.Cooled)
                .SetField("placeablePlacedEvent", Assets.Get<PlaceableGameEvent>("PlaceablePlaced")).SetField("persistenceSystem", Assets.Persistence)
                .SetField("gateGFX", gate.transform).SetField("GateAnimator", gate.gameObject.AddComponent<Animator>()).SetField("gateCollider", gateCollider)
                .SetField("hider", hider).SetField("hiderGateTop", hiderTop).SetField("blockerGO", Go("TruckBlocker", truck.transform))
                .SetField("hiderColor", Color.black).SetField("lights", Light("TruckLight", -3f)).SetField("light2", Light("TruckLight2", 3f))
                .SetField("truckClock", clock.GetComponent<TruckClock>()).SetField("guyNPCInteraction", driver)
                .SetField("doorDoorOpenFmodER", Assets.Sound("Truck/DoorOpen")).SetField("truckStopFmodER", Assets.Sound("Truck/Stop"))
                .SetField("truckBackingEmitter", backing).SetField("truckDoorCloseFmodER", Assets.Sound("Truck/DoorClose"))
                .SetField("truckStartEngineFmodER", Assets.Sound("Truck/StartEngine"));
            // These two fields are assigned directly rather than through SetField.
            manager.deliveryArea = area;
            // GameObject.Find returns null if OpenLight is not in the scene, and calling
            // GetComponent on that null then throws.
            manager.LevelExits = new List<ShopLevelExit> { GameObject.Find("OpenLight").GetComponent<ShopLevelExit>() };
            Persistent<TruckDeliveryPersistentObject>(truck);
            return manager;
        }

        // --- The computer ---

        /// <summary>The computer on the office desk, its challenge badge and skip-time sign; its desktop lists the
        /// ordering and challenge programs (the challenges' badge on its shortcut) and closes again.</summary>
        static void BuildPC(Transform canvas, OrderingUI ordering, ChallengeUI challenges)
        {
            // From here on the desktop image is the parent of both program UIs. Passing false to
            // SetParent keeps their local layout instead of their world placement.
            var desktop = UiImage("Desktop", canvas, "PCDesktop").gameObject;
            ordering.transform.SetParent(desktop.transform, false);
            challenges.transform.SetParent(desktop.transform, false);
            // The PC component goes on the canvas itself, not on the desktop, and lists the
            // ordering program before the challenges.
            var pc = canvas.gameObject.AddComponent<PCUI>().SetField("desktop", desktop).SetField("orderingUI", ordering)
                .SetField("programs", new List<PCProgramUI> { ordering, challenges });
            // The desktop's behaviour is closed together with the PC by the close button below.
            var desk = desktop.AddComponent<DefaultUIBehaviour>();
            UiButton("OrderingApp", desktop.transform, () => pc.StartProgram(ordering));
            // The badge and its count are children of the challenges shortcut, so they move and
            // hide with it.
            var shortcut = UiButton("ChallengesApp", desktop.transform, () => pc.StartProgram(challenges)).gameObject;
            var badge = UiImage("ChallengesAppBadge", shortcut.transform, "Badge").gameObject;
            shortcut.AddComponent<ChallengeShortcutNotification>().SetField("notificationGO", badge)
                .SetField("numberTMP", UiText("ChallengesAppCount", badge.transform, ""));
            // Closing calls the PC's Close first and then the desktop behaviour's Close.
            UiButton("ClosePCButton", desktop.transform, () =>
            {
                pc.Close();
                desk.Close();
            });
            // Deactivating the desktop also hides both programs, which are now its children.
            desktop.SetActive(false);

            // The computer's interactive area is 1 by 0.8 at (4, 4.4). The badge and the skip-time
            // sign sit 0.5 above it, 0.4 to the right and to the left.
            var computer = Interactive("ShopPC", null, 4f, 4.4f, new Vector2(1f, 0.8f), out var gfx);
            computer.AddComponent<ShopPCInteraction>().SetField("pc", pc).SetField("focusGfx", gfx).SetField("interactionText", OrderText("PC"));
            var notice = SpriteObject("PCChallengeBadge", computer.transform, 0.4f, 0.5f).gameObject;
            computer.AddComponent<ChallengePCNotification>().SetField("notificationGO", notice)
                .SetField("numberTMP", Go("PCChallengeCount", notice.transform).AddComponent<TextMeshPro>())
                .SetField("SkipTimeGO", SpriteObject("SkipTimeSign", computer.transform, -0.4f, 0.5f).gameObject);
        }

        /// <summary>The ordering program: the wares by category, with price, profit and stock; the cart
        /// with the delivery times and the total; the page of the order on its way.</summary>
        static OrderingUI BuildOrderingProgram(Transform canvas)
        {
            // The program root holds the OrderingUI component, and every page below is a child of
            // the window.
            var program = Ui("OrderingProgram", canvas);
            var window = Ui("OrderingWindow", program.transform);
            var top = Ui("OrderingTop", window.transform);
            var cost = Ui("Cost", top.transform);
            var blocker = UiImage("OrderingBlocker", window.transform, "Dark").gameObject;
            blocker.SetActive(false);
            // The component is added before any buttons, so the method-group handlers below have
            // an instance to bind to.
            var ui = program.AddComponent<OrderingUI>();

            var basket = Button("BasketButton", top.transform, ui.OpenCart);
            var orders = Button("OrdersButton", top.transform, ui.OpenOrders);
            var types = new List<ToggleButton>();
            var typeRow = Ui("WareTypes", window.transform);
            // Seven filter toggles are made in this order, and the toggle group reports tab
            // changes to ToggleFilters.
            foreach (var type in new[] { "All", "Produce", "Processed", "AnimalProducts", "Seafood", "Drinks", "Household" })
                types.Add(Toggle("Type" + type, typeRow.transform, type));
            var typeToggle = typeRow.AddComponent<ToggleGroup>();
            typeToggle.buttons = types;
            typeToggle.onTabChanged.AddListener(ui.ToggleFilters);

            var wares = Ui("Wares", window.transform);
            // One row of three: as many as the shop has wares (an entry never given a ware can't be drawn).
            var entries = new List<OrderingItemUI>();
            // The entries are created first and linked in a second pass, so each can point at both
            // neighbours: Ware0 has no left, Ware2 has no right, and Ware1 links to both.
            for (int i = 0; i < 3; i++) entries.Add(WareEntry(wares.transform, i));
            for (int i = 0; i < 3; i++)
            {
                entries[i].leftWare = i > 0 ? entries[i - 1] : null;
                entries[i].rightWare = i < 2 ? entries[i + 1] : null;
            }
            var left = Button("PageLeft", window.transform, ui.ScrollLeft);
            var right = Button("PageRight", window.transform, ui.ScrollRight);

            var cart = Ui("Cart", window.transform);
            var cartList = Ui("CartList", cart.transform);
            var shipping = Ui("DeliveryTimes", cart.transform);
            var shippingToggle = shipping.AddComponent<ToggleGroup>();
            // Index 0 is standard delivery and index 1 is express; index 1 is also handed to the
            // UI as InstantButton below.
            shippingToggle.buttons = new List<ToggleButton> { Toggle("StandardDelivery", shipping.transform, "Standard (2 h)"), Toggle("ExpressDelivery", shipping.transform, "Express (30 min, +25)") };
            shippingToggle.onTabChanged.AddListener(ui.SwitchShippingTime);
            var confirmation = Ui("OrderConfirmation", window.transform);
            UiText("OrderConfirmationText", confirmation.transform, "Thank you for your order! The truck is on its way.");
            Button("CloseConfirmationButton", confirmation.transform, ui.Close);
            confirmation.SetActive(false);
            // After ConfirmOrder, the confirmation page is shown only if the truck manager then
            // has an order; otherwise it is set inactive. TruckDeliveryManager.Instance is read on
            // the click, not while building.
            var confirm = Button("ConfirmOrderButton", cart.transform, () =>
            {
                ui.ConfirmOrder();
                confirmation.SetActive(TruckDeliveryManager.Instance.HasOrder());
            });
            var cancel = Button("CancelOrderButton", cart.transform, ui.CancelOrder);
            // The cart, the order page, the explainer and the window are each deactivated only
            // after their parts have been built.
            cart.SetActive(false);

            var ordersPage = Ui("OrderPage", window.transform);
            var orderList = Ui("OrderList", ordersPage.transform);
            var noOrder = UiText("NoOrder", ordersPage.transform, "").gameObject;
            var ordersUi = ordersPage.AddComponent<OrdersOrderUI>().SetField("orderingUI", ui).SetField("noOrderGO", noOrder)
                .SetField("arrivalTimeTMP", UiText("ArrivalTime", ordersPage.transform, "")).SetField("cratesTMP", UiText("OrderCrates", ordersPage.transform, ""))
                .SetField("noOrderRef", OrderText("NoOrder"));
            ordersPage.SetActive(false);

            var explainer = Ui("OrderingExplainer", window.transform);
            var steps = new List<GameObject>
            {
                UiText("ChooseWaresStep", explainer.transform, "Add crates of the wares you need: twenty units a crate.").gameObject,
                UiText("CheckoutStep", explainer.transform, "Open the cart, choose when the truck comes and pay.").gameObject,
            };
            var uiExplainer = explainer.AddComponent<UIExplainer>().SetField("steps", steps).SetField("explainerFinishedEvent", Assets.Get<GameEvent>("ExplainerFinished"));
            explainer.SetActive(false);

            // Most of the UI's references are set in this one chain, after every part exists. Cart
            // lines come from CartEntry with buttons, and lines of the order on its way come from
            // CartEntry without them.
            ui.SetField("programWindow", window).SetField("blocker", blocker).SetField("uiExplainer", uiExplainer).SetField("questSystem", Assets.Quests)
                .SetField("costParent", cost).SetField("priceTotalTMP", UiText("PriceTotal", cost.transform, "")).SetField("playerMoney", Assets.Get<IntVariable>("PlayerMoney"))
                .SetField("basketTMP", UiText("BasketLabel", basket.transform, "Cart")).SetField("basketImage", basket.background).SetField("basketButton", basket)
                .SetField("ordersButton", orders).SetField("_sortingToggle", Ui("Sorting", top.transform).AddComponent<ToggleGroup>())
                .SetField("orderButtonGO", orders.gameObject).SetField("orderButtonTMP", UiText("OrdersLabel", orders.transform, "Order on its way"))
                .SetField("_typeToggle", typeToggle).SetField("orderingItemUIs", entries).SetField("pageTMP", UiText("Page", window.transform, ""))
                .SetField("leftButton", left).SetField("leftButtonTMP", UiText("PageLeftLabel", left.transform, "<")).SetField("leftButtonImage", left.background)
                .SetField("rightButton", right).SetField("rightButtonTMP", UiText("PageRightLabel", right.transform, ">")).SetField("rightButtonImage", right.background)
                .SetField("cartUI", cart).SetField("cartParent", cartList.transform).SetField("CartItemUIPrefab", EngineLoop.Asset(() => CartEntry(true)))
                .SetField("_shippingTimeToggle", shippingToggle).SetField("outforDeliveryRef", OrderText("OutForDelivery"))
                .SetField("availableEightSixteenRef", OrderText("AvailableEightSixteen")).SetField("unavailableNightRef", OrderText("UnavailableNight"))
                .SetField("unavailableSundayRef", OrderText("UnavailableSunday")).SetField("priceTotalCartTMP", UiText("CartTotal", cart.transform, ""))
                .SetField("TotalProfitCartTMP", UiText("CartProfit", cart.transform, "")).SetField("ConfirmButtonTMP", UiText("ConfirmLabel", confirm.transform, "Pay"))
                .SetField("ConfirmButton", confirm).SetField("CancelButton", cancel).SetField("InstantButton", shippingToggle.buttons[1])
                .SetField("ordersUI", ordersPage).SetField("ordersOrderUI", ordersUi).SetField("orderItemUIPrefab", EngineLoop.Asset(() => CartEntry(false)))
                .SetField("orderParent", orderList.transform).SetField("orderConfirmationGO", confirmation);
            Button("CloseOrdersButton", ordersPage.transform, ui.CloseOrders);
            Button("CloseOrderingButton", window.transform, ui.Close);
            // Only the window is deactivated; the program root that holds OrderingUI is not.
            window.SetActive(false);
            return ui;
        }

        /// <summary>
        /// Builds a toggle on an image named after it: the image becomes the toggle's background,
        /// and it gets an on-indicator image, an empty reason text and the label as children named
        /// with the same prefix.
        /// </summary>
        static ToggleButton Toggle(string name, Transform parent, string label)
        {
            var image = UiImage(name, parent, "Toggle");
            var toggle = image.gameObject.AddComponent<ToggleButton>().SetField("onIndicator", UiImage(name + "On", image.transform, "ToggleOn").gameObject)
                .SetField("disabledReasonTmp", UiText(name + "Reason", image.transform, ""));
            toggle.background = image;
            UiText(name + "Label", image.transform, label);
            return toggle;
        }

        /// <summary>A ware of the ordering program: icon, name, the "new" flag, crate price and profit, stock; the add
        /// button, or plus and minus with the crates in the cart.</summary>
        static OrderingItemUI WareEntry(Transform parent, int i)
        {
            // Every child name carries the index, so the objects of the three entries have
            // distinct names.
            var go = Ui("Ware" + i, parent);
            var entry = go.AddComponent<OrderingItemUI>();
            var more = Ui("Ware" + i + "PlusMinus", go.transform);
            // The add button and the plus button both call AddItem. The plus and minus pair starts
            // inactive inside a hidden container, which is handed over as complicatedButtonGO.
            entry.addButton = Button("Ware" + i + "Add", go.transform, entry.AddItem);
            entry.plusButton = Button("Ware" + i + "Plus", more.transform, entry.AddItem);
            entry.minusButton = Button("Ware" + i + "Minus", more.transform, entry.RemoveItem);
            entry.plusButton.active = false;
            entry.minusButton.active = false;
            more.SetActive(false);
            entry.SetField("itemIcon", UiImage("Ware" + i + "Icon", go.transform, "Blank")).SetField("nameTMP", UiText("Ware" + i + "Name", go.transform, ""))
                .SetField("newTMP", UiText("Ware" + i + "New", go.transform, "New!")).SetField("priceTMP", UiText("Ware" + i + "Price", go.transform, ""))
                .SetField("profitTMP", UiText("Ware" + i + "Profit", go.transform, "")).SetField("ownedHeaderTMP", UiText("Ware" + i + "OwnedLabel", go.transform, "Owned"))
                .SetField("ownedTMP", UiText("Ware" + i + "Owned", go.transform, "")).SetField("complicatedButtonGO", more)
                .SetField("cratesOrderedTMP", UiText("Ware" + i + "Crates", more.transform, "0"));
            return entry;
        }

        /// <summary>A line of the cart (with plus and minus) or of the order on its way.</summary>
        static GameObject CartEntry(bool withButtons)
        {
            // The line is built without a parent, as a root object.
            var go = Ui(withButtons ? "CartItem" : "OrderItem", null);
            var entry = go.AddComponent<CartItemUI>().SetField("nameTMP", UiText("Name", go.transform, ""))
                .SetField("amountTMP", UiText("Crates", go.transform, "")).SetField("totalTMP", UiText("Total", go.transform, ""));
            if (withButtons)
            {
                // The plus and minus buttons get no click handler here; CartItemButtons is given
                // the entry instead.
                entry.plusButton = Button("CartPlus", go.transform, null);
                entry.minusButton = Button("CartMinus", go.transform, null);
                go.AddComponent<CartItemButtons>().SetField("item", entry);
            }
            return go;
        }

        // --- Challenges ---

        /// <summary>The challenge program: two daily challenges and the weekly one, each with claim and reroll; the
        /// points, the weekly days left, the reward animation, and the benefits shop where points buy posters.</summary>
        static ChallengeUI BuildChallengeProgram(Transform canvas)
        {
            var program = Ui("ChallengesProgram", canvas);
            var window = Ui("ChallengesWindow", program.transform);
            var blocker = UiImage("ChallengesBlocker", window.transform, "Dark").gameObject;
            blocker.SetActive(false);
            var ui = program.AddComponent<ChallengeUI>();
            // This one points variable is shared by the entries, the program UI and the benefits
            // shop.
            var points = Assets.Get<IntVariable>("DiscountyPoints");
            var entries = new List<ChallengeEntryUI>();
            // There are three rows with indices 0, 1 and 2, and each entry is given its index, its
            // row's CanvasGroup and the program UI.
            for (int i = 0; i < 3; i++)
            {
                var row = Ui("Challenge" + i, window.transform);
                var entry = row.AddComponent<ChallengeEntryUI>();
                entry.index = i;
                entry.claimButton = Button("ClaimChallenge" + i, row.transform, entry.PressClaim);
                entry.rerollButton = Button("RerollChallenge" + i, row.transform, entry.PressReroll);
                // Each row's badge starts hidden.
                var notice = UiImage("Challenge" + i + "Badge", row.transform, "Badge").gameObject;
                notice.SetActive(false);
                entry.SetField("challengeUI", ui).SetField("challengeText", UiText("Challenge" + i + "Text", row.transform, ""))
                    .SetField("rewardText", UiText("Challenge" + i + "Reward", row.transform, "")).SetField("countText", UiText("Challenge" + i + "Count", row.transform, ""))
                    .SetField("canvasGroup", row.AddComponent<CanvasGroup>()).SetField("discountyPoints", points).SetField("NotificationIconGO", notice);
                entries.Add(entry);
            }

            var rewards = Ui("ChallengeRewards", window.transform);
            // The casts to RectTransform require Ui to create objects that have a RectTransform;
            // otherwise they throw.
            var topRow = (RectTransform)Ui("RewardsTopRow", rewards.transform).transform;
            var added = (RectTransform)Ui("RewardsAdded", rewards.transform).transform;
            rewards.SetActive(false);
            var info = Ui("ChallengesInfo", window.transform);
            info.SetActive(false);
            // The webshop is built inside the challenge window, and its Open is the benefits
            // button's handler.
            var (webshop, confirmation) = BuildWebshop(window.transform, points);
            var benefits = Button("BenefitsButton", window.transform, webshop.Open);

            var explainer = Ui("ChallengesExplainer", window.transform);
            var steps = new List<GameObject>
            {
                UiText("ChallengesStep", explainer.transform, "Reach a challenge, then claim its points.").gameObject,
                UiText("RerollStep", explainer.transform, "Don't like one? Reroll it, once.").gameObject,
            };
            var uiExplainer = explainer.AddComponent<UIExplainer>().SetField("steps", steps).SetField("explainerFinishedEvent", Assets.Get<GameEvent>("ExplainerFinished"));
            explainer.SetActive(false);

            // The program's references are set after the rows, rewards, info panel, webshop and
            // explainer all exist.
            ui.SetField("programWindow", window).SetField("blocker", blocker).SetField("entryUIs", entries).SetField("discountyPoints", points)
                .SetField("discountyPointsTMP", UiText("DiscountyPoints", window.transform, "0")).SetField("weeklyDaysLeftTMP", UiText("WeeklyDaysLeft", window.transform, ""))
                .SetField("rewardsCanvas", rewards).SetField("rewardsTopRow", topRow).SetField("rewardsTopRowTMP", UiText("RewardsPoints", topRow, ""))
                .SetField("rewardsAddedPoints", added).SetField("rewardsAddedPointsTMP", UiText("RewardsAddedPoints", added, ""))
                .SetField("challengesUI", (RectTransform)info.transform).SetField("benefitsButton", benefits).SetField("discountyWebshopUI", webshop)
                .SetField("webshopConfirmationPage", confirmation).SetField("uiExplainer", uiExplainer);
            Button("CloseChallengesButton", window.transform, ui.Close);
            window.SetActive(false);
            return ui;
        }

        /// <summary>The benefits shop of the challenge program, with the page that confirms a purchase.</summary>
        static (DiscountyWebshopUI, WebshopConfirmationPage) BuildWebshop(Transform window, IntVariable points)
        {
            // The shop has two parts under one root, the offer panel and the confirmation page,
            // and both panels start inactive.
            var shop = Ui("DiscountyWebshop", window);
            var panel = Ui("WebshopPanel", shop.transform);
            var page = Ui("WebshopConfirmation", shop.transform);
            var confirmPanel = Ui("WebshopConfirmPanel", page.transform);
            var confirmation = page.AddComponent<WebshopConfirmationPage>().SetField("panel", confirmPanel)
                .SetField("offerTMP", UiText("WebshopOffer", confirmPanel.transform, "")).SetField("costTMP", UiText("WebshopCost", confirmPanel.transform, ""))
                .SetField("pointsAfterTMP", UiText("WebshopPointsAfter", confirmPanel.transform, ""));
            Button("WebshopConfirmButton", confirmPanel.transform, confirmation.Confirm);
            Button("WebshopCancelButton", confirmPanel.transform, confirmation.Close);
            confirmPanel.SetActive(false);

            // There are two offers, each one poster for 10 points. Their indices match the two
            // offer texts and the SelectOffer(0) and SelectOffer(1) buttons, so the three lists
            // must stay in the same order.
            var webshop = shop.AddComponent<DiscountyWebshopUI>().SetField("panel", panel).SetField("confirmationPage", confirmation)
                .SetField("pointsTMP", UiText("WebshopPoints", panel.transform, "")).SetField("discountyPoints", points)
                .SetField("offers", new List<DiscountyWebshopUI.WebshopOffer> { new() { item = Assets.Poster, quantity = 1, pointCost = 10 },
                    new() { item = Assets.ColaPoster, quantity = 1, pointCost = 10 } })
                .SetField("offerTexts", new List<TMP_Text> { UiText("WebshopOffer0Text", panel.transform, ""), UiText("WebshopOffer1Text", panel.transform, "") })
                .SetField("purchaseSoundER", Assets.Sound("UI/Purchase")).SetField("failSoundER", Assets.Sound("UI/Fail"));
            Button("WebshopOffer0", panel.transform, () => webshop.SelectOffer(0));
            Button("WebshopOffer1", panel.transform, () => webshop.SelectOffer(1));
            Button("CloseWebshopButton", panel.transform, webshop.Close);
            panel.SetActive(false);
            return (webshop, confirmation);
        }

        // --- Posters ---

        /// <summary>The poster printer in the office and its screen: the posters unlocked in the benefits shop are
        /// printed for money into the player's pockets.</summary>
        static void BuildPrinter(Transform canvas)
        {
            // The printer screen is built under the PC canvas but as a sibling of the desktop, not
            // under it.
            var screen = Ui("PrinterUI", canvas);
            var panel = Ui("PrinterPanel", screen.transform);
            // There are two print options at a price of 10 each, and option i goes with the text
            // PrintOption i.
            var printer = screen.AddComponent<PrinterUI>().SetField("panel", panel)
                .SetField("printOptions", new List<PrinterUI.PrintOption> { new() { posterItem = Assets.Poster, price = 10 },
                    new() { posterItem = Assets.ColaPoster, price = 10 } })
                .SetField("optionTexts", new List<TMP_Text> { UiText("PrintOption0", panel.transform, ""), UiText("PrintOption1", panel.transform, "") })
                .SetField("playerMoney", Assets.Get<IntVariable>("PlayerMoney")).SetField("notEnoughMoneyRef", OrderText("NotEnoughMoney"))
                .SetField("inventoryFullRef", OrderText("InventoryFull")).SetField("printSoundER", Assets.Sound("Shop/Print")).SetField("failSoundER", Assets.Sound("UI/Fail"));
            UiButton("NextPrintOptionButton", panel.transform, printer.SelectNext);
            UiButton("PrintButton", panel.transform, () => printer.PrintSelected());
            UiButton("ClosePrinterButton", panel.transform, printer.ClosePrinter);

            // The printer is interactive at (7, 4.4) with a 0.8 by 0.8 area.
            var go = Interactive("Printer", null, 7f, 4.4f, new Vector2(0.8f, 0.8f), out var gfx);
            go.AddComponent<PrinterInteraction>().SetField("interactableDefaultGfx", gfx).SetField("printUI", printer).SetField("interactionText", OrderText("Printer"));
        }

        /// <summary>The part of the back wall posters hang on, and the preview that shows it while a poster is in hand.</summary>
        static void BuildPosterWall()
        {
            // The wall area is 2.5 by 1 at (1.5, 2.6), and its child preview sprite is its only
            // preview renderer.
            var wall = Go("PosterWall", null, 1.5f, 2.6f);
            var preview = SpriteObject("PosterWallPreview", wall.transform);
            wall.AddComponent<WallableArea>().SetField("size", new Vector2(2.5f, 1f)).SetField("previewRenderers", new[] { preview })
                .SetField("wallableAreasInScene", Assets.Get<WallableAreaCollection>("WallableAreasInScene"));
            // The preview system and the wall area both get the collection looked up under the
            // name WallableAreasInScene.
            Go("WallablePreview").AddComponent<WallablePreviewSystem>().SetField("wallableAreasInScene", Assets.Get<WallableAreaCollection>("WallableAreasInScene"))
                .SetField("wallsInScene", Assets.Get<WallCollection>("WallsInScene"));
        }

        /// <summary>A poster on the wall (also its prefab): hung from the poster item, its effector's effect (fewer minutes
        /// between customers, or a vendor's wares on their lists) lasts until it decays.</summary>
        internal static GameObject PosterObject(WallableItem item, System.Func<GameObject, PosterEffector> effector)
        {
            // Both the poster's object name and its wallableId come from the item's StringId.
            var go = Interactive(item.StringId, null, 0, 0, new Vector2(0.8f, 0.8f), out var gfx);
            // Only the root is put on the Wallable layer; its children keep theirs.
            go.layer = StaticVariables.Layers.Wallable;
            // The effector factory is called with the new object, so the effector can be built on
            // it before PosterWallable receives it. The decayed form is referred to by its
            // address.
            go.AddComponent<PosterWallable>().SetField("wallableId", item.StringId).SetField("wallableItem", item).SetField("posterEffector", effector(go))
                .SetField("decayedPosterPrefabAdress", Assets.DecayedPosterAddress).SetField("persistenceSystem", Assets.Persistence)
                .SetField("pickedUpSoundER", Assets.Sound("Shop/PosterPickedUp")).SetField("focusGfx", gfx).SetField("animator", go.AddComponent<Animator>());
            Persistent<PosterPersistentObject>(go);
            return go;
        }

        /// <summary>What is left of a poster after its time: a faded sheet for two more days.</summary>
        internal static GameObject DecayedPosterObject()
        {
            var go = SpriteObject("DecayedPoster").gameObject;
            go.AddComponent<DecayedPoster>();
            Persistent<DecayedPosterPersistentObject>(go);
            return go;
        }

        // --- The employee ---

        /// <summary>Adds the refill advertiser to a shelf (the scene's and the shelf prefab), so employees stock it.</summary>
        internal static void AdvertiseRefills(GameObject shelf)
        {
            // Unity's implicit bool is false for a missing or destroyed object, so a shelf that
            // was not found is skipped. The shelf is expected to carry a Shelf component, because
            // the advertiser and the shelf are linked both ways.
            if (!shelf) return;
            var advertiser = Go("RefillAdvertiser", shelf.transform).AddComponent<RefillShelfAdvertiser>().SetField("shelf", shelf.GetComponent<Shelf>());
            shelf.GetComponent<Shelf>().SetField("refillShelfAdvertiser", advertiser);
        }

        /// <summary>The shop's grid reaches over the truck's bed behind the storeroom. The storeroom's part of the back
        /// wall is open on it (the employee's paths are straight lines: he walks through the storeroom doorway and across
        /// it), but nothing can be placed there, nor beside the truck.</summary>
        static void OpenStoreroomDoorway()
        {
            // The World object must exist in the scene. The grid is 16 by 13 cells, and row 7 is
            // split: x 0 to 4 is storage, while x 5 to 15 is blocked (5 + 11 = 16 reaches the
            // right edge). Row 12 is storage over x 0 to 12, and the 3 by 3 block covers x 13 to
            // 15 in rows 10 to 12, so the top row is storage from end to end. Storage and checkout
            // are then marked as non-placeable.
            GameObject.Find("World").GetComponent<World>().SetField("gridSize", new Vector2Int(16, 13))
                .SetField("blockedAreas", new List<World.GridArea> { new() { min = new Vector2Int(5, 7), size = new Vector2Int(11, 1) } })
                .SetField("areas", new List<World.GridArea>
                {
                    new() { areaType = AreaType.Storage, min = new Vector2Int(0, 7), size = new Vector2Int(5, 1) },
                    new() { areaType = AreaType.Storage, min = new Vector2Int(13, 10), size = new Vector2Int(3, 3) },
                    new() { areaType = AreaType.Storage, min = new Vector2Int(0, 12), size = new Vector2Int(13, 1) },
                })
                .SetField("nonPlaceableAreaTypes", new List<AreaType> { AreaType.Checkout, AreaType.Storage });
        }

        /// <summary>Chester, the shop's employee: he waits behind the shelves and stocks the shelves and the fridge that run
        /// low from the crates of their ware. Shoes and gloves (their levels) make him walk and work faster.</summary>
        static void BuildEmployee()
        {
            // The root stays active and carries the enabler. The logic child starts inactive, so
            // its components do not run until it is activated, and the enabler is given it as
            // logic.
            var root = Go("Chester", null, 0.5f, 1.5f);
            var logic = Go("ChesterLogic", root.transform);
            logic.SetActive(false);
            var sprite = SpriteObject("ChesterSprite", logic.transform);
            // The animator and sprite renderer are on the sprite child, and the same GFX component
            // goes to both the controller and the enabler.
            var gfx = sprite.gameObject.AddComponent<HumanCommonGFX>().SetField("animator", sprite.gameObject.AddComponent<Animator>())
                .SetField("spriteRenderer", sprite);
            var aiPath = logic.AddComponent<AIPath>();
            // The controller is given the AIPath follower and the Seeker, both of which sit on the
            // logic object.
            var human = logic.AddComponent<HumanController>().SetField("pathFollower", aiPath).SetField("gfx", gfx).SetField("seeker", logic.AddComponent<Seeker>());
            logic.AddComponent<InventoryHolder>();
            logic.AddComponent<BinderBlackboard>();
            var employee = logic.AddComponent<Employee>().SetField("chesterEmployed", Assets.Get<BoolVariable>("ChesterEmployed"));
            // The shoe and glove levels are assigned as public fields rather than through
            // SetField.
            employee.employeeShoeLvl = Assets.Get<IntVariable>("EmployeeShoeLevel");
            employee.employeeGloveLvl = Assets.Get<IntVariable>("EmployeeGloveLevel");
            logic.AddComponent<CustomerAgent>().SetField("humanController", human);
            logic.AddComponent<EmployeePersistence>();
            root.AddComponent<EmployeeEnabler>().SetField("logic", logic).gfx = gfx;
        }

        /// <summary>
        /// Gets a string from the Orders localization table by its key.
        /// </summary>
        static LocalizedString OrderText(string key) => new LocalizedString("Orders", key);

        /// <summary>A button of the PC's programs, drawn with its own art (so the screen shows which ones are there).</summary>
        static ClickButton Button(string name, Transform parent, UnityEngine.Events.UnityAction onClick)
        {
            // All three sprite states use the art looked up by the button's name, so the name
            // passed in also decides how the button looks.
            var button = UiClickButton(name, parent, onClick);
            button.normalSprite = button.highlightedSprite = button.selectedSprite = Art(name);
            return button;
        }
    }
}
