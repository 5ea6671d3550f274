/*
 * Builds the checkout side of the shop in the game scene. BuildShopBusiness fetches the
 * shop-status and scanner-upgrade variables once and hands them to several components. It creates,
 * in order, the open light, door sign, queue with its slots, counter and belt, cash register and
 * shop, then calls BuildCheckoutScreens and BuildAnnouncements. The queue area is passed to both
 * the belt and the shop, and the sign to the shop. BuildCheckoutScreens makes a canvas for the
 * register, the belt's catalogue and a scanner toggle. It also makes a separate belt close-up
 * placed at x = 60, with its own camera. Said and Emitter are the shared helpers for "Shop" texts
 * and sound emitters.
 */
using System.Collections.Generic;
using FMODUnity;
using Quatabex.Core;
using Quatabex.UI;
using ScriptableObjectArchitecture;
using SeldeZa.PS4.Core;
using TMPro;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Localization;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using static Quatabex.Start.SceneKit;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>The customers, opening hours and checkout assets; after RegisterShop, whose wares they use.</summary>
        static void RegisterCheckout() => Assets.RegisterCheckout();

        /// <summary>What the game scene's managers need of the shop: the opening hours (the late-opening warning) and the
        /// wares a new game starts with. (The posters' effects on the customers come from the PosterManager that
        /// BuildOrderManagers adds.)</summary>
        static void BuildShopManagers(GameObject managers)
        {
            // The managers object must already carry both components, since GetComponent is called
            // on it directly.
            managers.GetComponent<LateOpeningTeleporter>().SetField("shopSettings", Assets.ShopHours);
            // These ids match the ids RegisterShop gives its four wares.
            managers.GetComponent<GlobalDataManager>().SetField("startingWaresId", new List<string> { "item_apples", "item_milk", "item_soda", "item_cola" });
        }

        /// <summary>The shop's business in its level: the door sign that opens it, the light over the door while it is
        /// open, the shop itself (spawning customers at the door), the checkout line, the conveyor belt and the cash
        /// register, the register's screens, and the opening reminders.</summary>
        static void BuildShopBusiness()
        {
            var status = Assets.Get<ShopStatusVariable>("ShopStatus");
            var scanner = Assets.Get<IntVariable>("ScannerUpgrade");
            // Built before the shop, so it listens when the shop's Awake sets the status: lit only while the shop is open.
            SpriteObject("OpenLight", null, 0, -4.9f).gameObject.AddComponent<ShopLevelExit>().SetField("shopStatusVar", status);

            // Interactive returns the object and hands back its focus graphic, which the sign
            // takes as focusGfx.
            var signGo = Interactive("DoorSign", null, 1.4f, -4.2f, new Vector2(0.8f, 0.8f), out var signGfx);
            var sign = signGo.AddComponent<SignShopOpener>().SetField("signRenderer", signGo.GetComponent<SpriteRenderer>())
                .SetField("openSprite", Art("DoorSign_Open")).SetField("closedSprite", Art("DoorSign_Closed"))
                .SetField("animator", signGo.AddComponent<Animator>()).SetField("flipSoundER", Assets.Sound("Shop/SignFlip"))
                .SetField("failSoundER", Assets.Sound("UI/Fail")).SetField("tooEarlyRef", Said("TooEarly")).SetField("tooEarlyBodyRef", Said("TooEarlyBody"))
                .SetField("closedForTodayRef", Said("ClosedForToday")).SetField("closedForTodayBodyRef", Said("ClosedForTodayBody"))
                .SetField("interactionText", Said("Sign")).SetField("focusGfx", signGfx);

            // The queue area sits at the same spot as its first slot.
            var queue = Go("CheckoutQueue", null, -4.6f, 0.6f).AddComponent<QueueArea>();
            var slots = new List<Transform>();
            // Four slots. The name uses slots.Count before each add, giving QueueSlot0 to
            // QueueSlot3. Their parent is the queue's parent, so they are siblings of the queue,
            // not its children.
            foreach (var (x, y) in new[] { (-4.6f, 0.6f), (-3.8f, 1.2f), (-3f, 1.2f), (-2.2f, 1.2f) })
                slots.Add(Go("QueueSlot" + slots.Count, queue.transform.parent, x, y).transform);
            // Only the front slot is turned to face down; the others keep their default
            // orientation.
            slots[0].up = Vector3.down;
            queue.SetField("waitingSlots", slots);

            SpriteObject("Counter", null, -5.5f, -1.5f);
            var beltGo = SpriteObject("ConveyorBelt", null, -5.5f, -1f).gameObject;
            var unbagging = Go("UnbaggingSlot", null, -4.6f, -0.4f).transform;
            // The unbagging slot and the serving area both face left.
            unbagging.up = Vector3.left;
            var serving = Go("ServingArea", null, -4.6f, -2.2f);
            serving.transform.up = Vector3.left;
            var belt = beltGo.AddComponent<ConveyorBelt>().SetField("placedSoundER", Assets.Sound("Shop/WarePlaced"))
                .SetField("pickupSoundER", Assets.Sound("Shop/WarePickedUp")).SetField("queueArea", queue)
                .SetField("customerUnbaggingWaitingSlot", unbagging).SetField("wareCheckoutSlot", Go("WareCheckoutSlot", null, -5.5f, -2.6f).transform)
                .SetField("placingWaresSlot", Go("PlacingWaresSlot", null, -5.5f, -0.4f).transform).SetField("animator", beltGo.AddComponent<Animator>())
                .SetField("scannerUpgrade", scanner).SetField("entityItemGfxAssetReference", new AssetReference(Assets.BeltItemAddress))
                .SetField("shopStatusVar", status).SetField("customerForciblyLeftConveyorBelt", Assets.Get<GameEvent>("CustomerForciblyLeftConveyorBelt"));
            // The serving area's trigger, one unit square, is assigned through the belt's public
            // field.
            belt.customerServingAreaCollider = Trigger(serving, Vector2.one);

            // The register shares the belt and the scanner variable with the belt's own setup.
            var registerGo = Interactive("CashRegister", null, -6.2f, -2.2f, new Vector2(0.8f, 0.8f), out var registerGfx);
            registerGo.AddComponent<CashRegister>().SetField("conveyorBelt", belt).SetField("checkoutGameEvent", Assets.Get<CheckoutGameEvent>("Checkout"))
                .SetField("playerMoney", Assets.Get<IntVariable>("PlayerMoney")).SetField("scannerUpgrade", scanner)
                .SetField("interactionText", Said("CashRegister")).SetField("focusGfx", registerGfx);

            var shopGo = Go("Shop");
            var shop = shopGo.AddComponent<Shop>();
            // The public fields are set directly; the private ones follow through SetField.
            shop.shopSettings = Assets.ShopHours;
            shop.customerSpawnSettings = Assets.CustomerSpawns;
            shop.customerLeftNoPatience = Assets.Get<GameEvent>("CustomerLeftNoPatience");
            shop.placeableEvent = Assets.Get<PlaceableGameEvent>("PlaceablePlaced");
            // Needs an object named "FrontDoor" with a DoorAnimation already in the scene.
            // Otherwise GameObject.Find returns null and GetComponent throws. The shop gets two
            // emitters on its own object.
            shop.SetField("speakerAnnouncementFmodEvent", Emitter(shopGo, "Shop/SpeakerAnnouncement"))
                .SetField("shopClosingFmodEvent", Emitter(shopGo, "Shop/Closing"))
                .SetField("customersInSceneCollection", Assets.Get<CustomerCollection>("CustomersInScene")).SetField("shopStatusVar", status)
                .SetField("shopStatusChangeRequestedGameEvent", Assets.Get<ShopStatusGameEvent>("ShopStatusChangeRequested"))
                .SetField("openForBusinessRef", Said("OpenForBusiness")).SetField("openForBusinessBodyRef", Said("OpenForBusinessBody"))
                .SetField("shopIsAboutToCloseRef", Said("AboutToClose")).SetField("shopIsAboutToCloseBodyRef", Said("AboutToCloseBody"))
                .SetField("ClosedRef", Said("Closed")).SetField("ClosedBodyRef", Said("ClosedBody")).SetField("signShopOpener", sign)
                .SetField("exitDoorTarget", Go("CustomerDoor", null, 0, -4.6f)).SetField("doorAnimation", GameObject.Find("FrontDoor").GetComponent<DoorAnimation>())
                .SetField("queueAreas", new List<QueueArea> { queue });

            // The screens are built after the shop, and the announcements come last.
            BuildCheckoutScreens(scanner);
            BuildAnnouncements();
        }

        /// <summary>The register's calculator and the scanner's close-up of the belt, with the price catalogue; and a
        /// switch for the scanner upgrade.</summary>
        static void BuildCheckoutScreens(IntVariable scanner)
        {
            var canvas = UiCanvas("CheckoutCanvas").transform;
            var explainer = Ui("ScannerExplainer", canvas);
            // Two explainer steps, one text object each, in the order they are listed.
            var steps = new List<GameObject>
            {
                UiText("TurnStep", explainer.transform, "Turn the ware with the arrow keys until its barcode faces the scanner.").gameObject,
                UiText("ScanStep", explainer.transform, "Press Space to scan it.").gameObject,
            };
            var uiExplainer = explainer.AddComponent<UIExplainer>().SetField("steps", steps).SetField("explainerFinishedEvent", Assets.Get<GameEvent>("ExplainerFinished"));
            // The explainer starts hidden.
            explainer.SetActive(false);

            var registerUi = Ui("CashRegisterUI", canvas);
            var panel = Ui("RegisterPanel", registerUi.transform);
            var keypad = Ui("Keypad", panel.transform);
            var enter = UiImage("EnterButton", keypad.transform);
            // The gamepad handler is added disabled and handed to CashRegisterUI.
            var gamepad = registerUi.AddComponent<CashRegisterGamepad>();
            gamepad.enabled = false;
            // Colour values are 0–1 RGB: green for a correct sum, amber for a slightly wrong one,
            // red for a wrong one.
            registerUi.AddComponent<CashRegisterUI>().SetField("successColor", new Color(0.57f, 0.86f, 0.41f))
                .SetField("slightlyIncorrectColor", new Color(1f, 0.8f, 0.3f)).SetField("incorrectColor", new Color(0.9f, 0.25f, 0.25f))
                .SetField("beepFmodER", Assets.Sound("Shop/RegisterBeep")).SetField("beepDistortedFmodER", Assets.Sound("Shop/RegisterBeepDistorted"))
                .SetField("errorFmodER", Assets.Sound("Shop/RegisterError")).SetField("cashRegisterGamepad", gamepad).SetField("mainPanel", panel)
                .SetField("calculationTmp", UiText("Calculation", keypad.transform, "")).SetField("calculationResultTmp", UiText("Result", keypad.transform, "0"))
                .SetField("totalPriceTmp", UiText("TotalPrice", keypad.transform, "0")).SetField("transitionSound", Emitter(registerUi, "UI/RegisterSlide"))
                .SetField("enterButton", enter.gameObject).SetField("enterButtonHighlighted", Art("EnterButtonLit"))
                .SetField("enterButtonNotHighlighted", Art("EnterButton")).SetField("uiExplainer", uiExplainer)
                .SetField("customersInSceneCollection", Assets.Get<CustomerCollection>("CustomersInScene"))
                .SetField("ExplainerFinished", Assets.Get<GameEvent>("ExplainerFinished")).SetField("checkoutRef", Said("Checkout"))
                .SetField("resultFontSize", 36f).SetField("calculationFontSize", 28f).SetField("totalPriceFontSize", 28f)
                .SetField("checkOutSizeMultiplier", 1.25f).SetField("target", keypad.transform);

            var beltUi = Ui("BeltUI", canvas);
            var catalogue = Ui("Catalogue", beltUi.transform);
            var texts = new List<TMP_Text>();
            var icons = new List<Image>();
            // Three catalogue entries, each an icon plus a text; every text object is named
            // "Ware".
            for (int i = 0; i < 3; i++)
            {
                var entry = Ui("CatalogueEntry" + i, catalogue.transform);
                icons.Add(entry.AddComponent<Image>());
                texts.Add(UiText("Ware", entry.transform, ""));
            }
            catalogue.AddComponent<CatalogueUI>().SetField("entryTexts", texts).SetField("entryIcons", icons)
                .SetField("pageTMP", UiText("Page", catalogue.transform, ""));

            // The close-up of the belt that the scanner's camera looks at, away from the shop floor.
            var world = Go("ScannerBelt", null, 60, 0).transform;
            // The camera starts disabled at y = -20, the same offset later given as cameraHidePos.
            var camera = Go("BeltCamera", world, 0, -20).AddComponent<Camera>();
            camera.enabled = false;
            var segments = new List<Rigidbody2D>();
            for (int i = 0; i < 3; i++)
            {
                // Segments sit at x = -2, 0 and 2 in the belt's frame. They are kinematic with no
                // gravity, so only code moves them.
                var segment = SpriteObject("BeltSegment", world, -2 + 2 * i, -1).gameObject.AddComponent<Rigidbody2D>();
                segment.gravityScale = 0;
                segment.bodyType = RigidbodyType2D.Kinematic;
                segments.Add(segment);
            }
            var shadow = SpriteObject("WareShadow", world, 0, 0.8f);
            // The ware shadow starts fully transparent.
            shadow.color = new Color(0, 0, 0, 0);
            var light = Go("ScanLight", world, 0, 0.3f).AddComponent<Light2D>();
            light.intensity = 0.5f;
            // The end and reset positions are absolute, 3 units either side of the x = 60 given
            // for ScannerBelt, at the segments' height of -1.
            beltUi.AddComponent<BeltUI>().SetField("segmentSpeed", 2f).SetField("segmentEndPos", new Vector3(57, -1, 0))
                .SetField("SegmentResetPos", new Vector3(63, -1, 0)).SetField("scanLightColor", new Color(1f, 0.3f, 0.3f))
                .SetField("correctScanLightColor", new Color(0.4f, 1f, 0.4f)).SetField("beepFmodER", Assets.Sound("Shop/ScannerBeep"))
                .SetField("errorFmodER", Assets.Sound("Shop/ScannerError")).SetField("transitionSound", Emitter(beltUi, "UI/ScannerSlide"))
                .SetField("uiExplainer", uiExplainer).SetField("beltAnimator", world.gameObject.AddComponent<Animator>()).SetField("scannerUpgrade", scanner)
                .SetField("beltCamera", camera).SetField("segments", segments).SetField("wareLiftPos", Go("WareLift", world, 0, 1.5f).transform)
                .SetField("wareScanPos", Go("WareScan", world, 0, 0.5f).transform).SetField("wareSpawnPos", Go("WareSpawn", world, 3, 0).transform)
                .SetField("wareBagPos", Go("WareBag", world, -3, 1).transform).SetField("cameraHidePos", Go("CameraHidden", world, 0, -20).transform)
                .SetField("cameraShowPos", Go("CameraShown", world, 0, 0).transform).SetField("cameraRegisterPos", Go("CameraRegister", world, 0, 1).transform)
                .SetField("warePrefabs", Assets.BeltWares).SetField("quantityTMP", Go("LiftedQuantity", world, 1, 2).AddComponent<TextMeshPro>())
                .SetField("highlightMat", Assets.WareHighlight).SetField("scanLight", light).SetField("wareShadowRenderer", shadow)
                .SetField("beltMask", (LayerMask)(1 << 16)).SetField("wareMask", (LayerMask)(1 << 17)).SetField("highlightWareMask", (LayerMask)(1 << 18))
                .SetField("cataloguePanel", catalogue);

            // The label reflects the scanner value at build time, and the button keeps it in step
            // afterwards.
            var scannerLabel = UiText("ScannerLabel", canvas, scanner.Value == 1 ? "Scanner: on" : "Scanner: off");
            UiButton("ScannerButton", canvas, () =>
            {
                // Toggles between 1 and 0. Any value other than 1, e.g. 2, becomes 1.
                scanner.Value = scanner.Value == 1 ? 0 : 1;
                scannerLabel.text = scanner.Value == 1 ? "Scanner: on" : "Scanner: off";
            });
        }

        /// <summary>
        /// For example, Said("TooEarly") reads key "TooEarly" from the "Shop" table.
        /// </summary>
        static LocalizedString Said(string key) => new LocalizedString("Shop", key);

        static StudioEventEmitter Emitter(GameObject go, string sound)
        {
            // Each call adds a new emitter component, so one object can hold several.
            var emitter = go.AddComponent<StudioEventEmitter>();
            emitter.EventReference = Assets.Sound(sound);
            return emitter;
        }
    }
}
