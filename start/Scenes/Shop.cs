/*
 * Builds the small shop level and the shop's additions to the outside scene in code, setting each
 * component's fields through SetField with assets fetched from Assets. RegisterShop registers the
 * shop and order assets before it registers the level builder. Both builders first call
 * EnsureShopHud, which builds the tooltip, bottle popup and message box into a level canvas only
 * when no DescriptionPanel instance exists. The object makers are assembled from shared parts:
 * Interactive gives a sprite a trigger and focus outline, Stock adds storage, PlaceableOn makes it
 * movable on the grid, and Persistent gives it a GUID and a save component.
 */
using System.Collections.Generic;
using FMODUnity;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using TMPro;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.SceneManagement;
using static Quatabex.Start.SceneKit;

namespace Quatabex.Start
{
    public static partial class Scenes
    {
        /// <summary>
        /// Serves both as the level's scene name and as the scene half of the path "The Shop -
        /// Small@ShopEntrance" that the outside doorway uses.
        /// </summary>
        public const string ShopSmall = "The Shop - Small";

        /// <summary>Registers the shop level and fills the databases with the shop's assets (Assets.Register has made
        /// them; no save is read yet).</summary>
        static void RegisterShop()
        {
            // Asset registration comes before the level is registered, so the assets are in place
            // whenever the scene is built.
            Assets.RegisterShop();
            Assets.RegisterOrders();
            SceneManager.Register(ShopSmall, BuildShopSmall);
        }

        /// <summary>The shop interior: a shelf, a fridge, a crate, a chest of wares and a plant on the shop grid; the back
        /// wall with the storeroom doorway, the office with its mirror and wardrobe.</summary>
        static void BuildShopSmall()
        {
            // Comes first so the HUD exists before the shop objects; when the persistent game HUD
            // already has a DescriptionPanel, nothing is added.
            EnsureShopHud();
            // ShopEntrance is the entry named after the @ in the outside doorway's path, and it is
            // also the entry the front door is tied to, so that door stands open when the player
            // arrives from outside.
            Go("ShopEntrance", null, 0, -4);
            Go("LateOpeningEntry", null, 1, -3);
            Door("FrontDoor", 0, -5f, "ShopEntrance");
            // Sits 0.4 below the front door; its path names entry ShopDoor of the outside scene,
            // which is the entry the outside ShopFrontDoor is tied to.
            Doorway("ExitDoorway", 0, -5.4f, new Vector2(2f, 0.6f), OutsideShop + "@ShopDoor");
            // A grid of 16 by 10 cells from corner (-8,-5); the blocked area starts at cell (0,7)
            // and is 16 by 1, so it covers all 16 columns of row 7.
            Go("World").AddComponent<World>().SetField("lowerLeftCorner", new Vector2(-8, -5)).SetField("gridSize", new Vector2Int(16, 10))
                .SetField("blockedAreas", new List<World.GridArea> { new World.GridArea { min = new Vector2Int(0, 7), size = new Vector2Int(16, 1) } });

            ShelfObject("SmallShelf", null, -2, 0);
            FridgeObject("Fridge", 2, 0);
            CrateObject("Crate", null, -2.5f, -2.5f);
            PlantObject("Plant", null, 5.5f, -2.5f);
            // Interactive supplies the chest's focus outline; the chest also gets store and take
            // sounds, and its interaction text uses key Chest of the UI table.
            var chest = Interactive("Chest", null, 2.5f, -2.5f, Vector2.one, out var chestGfx)
                .AddComponent<ChestInteraction>().SetField("storeSoundER", Assets.Sound("Shop/ChestStore"))
                .SetField("takeSoundER", Assets.Sound("Shop/ChestTake")).SetField("focusGfx", chestGfx).SetField("interactionText", ShopText("Chest"));
            // Starting wares set in the scene are 8 soda, 10 milk, 12 apples and 8 cola, added
            // before the persistent component.
            chest.Inventory.Add(new ItemStack(Assets.Soda, 8));
            chest.Inventory.Add(new ItemStack(Assets.Milk, 10));
            chest.Inventory.Add(new ItemStack(Assets.Apples, 12));
            chest.Inventory.Add(new ItemStack(Assets.Cola, 8));
            Persistent<ChestPersistentObject>(chest.gameObject);

            // An 11-wide wall centred at x -2.5, so its trigger spans x -8 to 3; Wall returns the
            // wall's Animator, which the doorway trigger receives as wallAnimator.
            var backWall = Wall("BackWall", -2.5f, 2.5f, 11);
            var doorway = Go("StoreroomDoorway", null, -4, 2.5f);
            // A 1.5 by 1 trigger at x -4, inside the back wall's span, around the storeroom
            // doorway.
            Trigger(doorway, new Vector2(1.5f, 1f));
            doorway.AddComponent<ShowAndHideWallTrigger>().SetField("wallAnimator", backWall)
                .SetField("wallsInScene", Assets.Get<WallCollection>("WallsInScene"))
                .SetField("wallableAreasInScene", Assets.Get<WallableAreaCollection>("WallableAreasInScene"))
                .SetField("PlayerCutsceneTeleportedEvent", Assets.Get<GameEvent>("PlayerCutsceneTeleported"))
                .SetField("showSoundER", Assets.Sound("Shop/WallShow")).SetField("hideSoundER", Assets.Sound("Shop/WallHide"));
            // Five wide at x 5.5, so it spans x 3 to 8 and starts where the back wall ends.
            var officeWall = Wall("OfficeWall", 5.5f, 2.5f, 5);
            var office = Go("Office", null, 5.5f, 4.2f);
            // A 5 by 2.4 trigger centred at (5.5, 4.2) covers x 3 to 8 and y 3 to 5.4, the office
            // area above the office wall that also holds the mirror at y 5.2.
            Trigger(office, new Vector2(5f, 2.4f));
            office.AddComponent<OfficeWallTrigger>().SetField("wallAnimator", officeWall)
                .SetField("showSoundER", Assets.Sound("Shop/OfficeWallShow")).SetField("hideSoundER", Assets.Sound("Shop/OfficeWallHide"));
            Mirror(5.5f, 5.2f);
            Wardrobe();

            var zone = Go("MouseHintZone", null, 0, 1.5f);
            // Trigger returns the collider it adds, so the zone's own 4 by 1 collider becomes
            // keyboardTrigger.
            zone.AddComponent<ControllerTrigger>().SetField("gamepadChangedEvent", Assets.Get<GamepadGameEvent>("GamepadChanged"))
                .SetField("keyboardTrigger", Trigger(zone, new Vector2(4f, 1f)));
            // The same zone also carries the store sell script, set to sell the shelf item.
            zone.AddComponent<NpcStoreSellScript>().itemToSell = Assets.ShelfItem;
            BuildShopEventGraphs();
            BuildShopBusiness();
            BuildShopOrders();
        }

        /// <summary>What the shop adds outside: the shop door and its hint, bottle spots, and the things that come and go
        /// with the fog.</summary>
        static void BuildOutsideShopExtras()
        {
            // Also called here so the outside scene gets the shop HUD when it is entered and the
            // game HUD holds none.
            EnsureShopHud();
            // Tied to entry ShopDoor, the entry the shop's ExitDoorway leads to, so this door
            // stands open when the player walks out of the shop.
            var door = Door("ShopFrontDoor", 0, 3.6f, "ShopDoor");
            // Placed 0.7 above the door; it leads to the shop's ShopEntrance entry.
            Doorway("ShopFrontDoorway", 0, 4.3f, new Vector2(1.5f, 0.6f), ShopSmall + "@ShopEntrance");
            var hint = SpriteObject("DoorHint", null, 1.2f, 4f);
            // Hidden is fully transparent white and shown is opaque white; DoorHintTop sits 0.3
            // above the hint, and the trigger origin is the door rather than the hint.
            hint.gameObject.AddComponent<FadeInProximity>().SetField("hiddenColor", new Color(1, 1, 1, 0)).SetField("shownColor", Color.white)
                .SetField("targetPosition", Go("DoorHintTop", null, 1.2f, 4.3f).transform).SetField("triggerOrigin", door.transform)
                .SetField("triggerDistance", 2.5f);

            var bottles = Go("BottleManager", null, -5, -3);
            // Spot offsets are local to the manager at (-5,-3), which places the spots at (-6,-3),
            // (-5,-4) and (-4,-3.5).
            var spots = new List<BottleSpot>
            {
                BottleSpotObject("BottleSpot1", bottles.transform, -1, 0),
                BottleSpotObject("BottleSpot2", bottles.transform, 0, -1),
                BottleSpotObject("BottleSpot3", bottles.transform, 1, -0.5f),
            };
            // The manager and every spot share the Assets.Bottles settings.
            var manager = bottles.AddComponent<BottleManager>().SetField("bottleSpots", spots).SetField("settings", Assets.Bottles);
            manager.throwAttempts = new List<int> { 0, 1, 2 };
            manager.dayBottlesUnlockedVar = Assets.Get<IntVariable>("DayBottlesUnlocked");
            Persistent<BottleManagerPersistentObject>(bottles);

            var overlay = SpriteObject("FogOverlay", null, 0, 0);
            // Starts fully transparent, at alpha 0, with a pale grey-blue tint.
            overlay.color = new Color(0.8f, 0.8f, 0.85f, 0f);
            Go("FogControl").AddComponent<FogControl>().SetField("fogOverlay", overlay);
            var lamp = Go("StreetLamp", null, -3, 3.5f);
            // The lamp sets activeOnFog to true; the terrace below leaves that field at its
            // component default, so the two may behave differently.
            lamp.AddComponent<ActiveOnFog>().SetField("activeOnFog", true).SetField("affectedObject", SpriteObject("LampGlow", lamp.transform).gameObject);
            var terrace = Go("Terrace", null, 4, -1);
            terrace.AddComponent<ActiveOnFog>().SetField("affectedObject", SpriteObject("Parasol", terrace.transform).gameObject);
            var foghorn = SpriteObject("Foghorn", null, 6, 3).gameObject;
            foghorn.AddComponent<FoggyObjectActivator>().SetField("obejct", SpriteObject("FoghornLight", foghorn.transform).gameObject);
        }

        /// <summary>The HUD parts the shop needs (the tooltip, the message box, the bottle count, the trade category names),
        /// in a canvas of the level while the game's HUD has none.</summary>
        static void EnsureShopHud()
        {
            // Instance tests false when it is missing or destroyed; the HUD then goes into a new
            // unparented canvas named ShopHud.
            if (!SingletonFindableMonobehavior<DescriptionPanel>.Instance) BuildShopHud(UiCanvas("ShopHud").transform);
        }

        /// <summary>
        /// Takes any parent, so the same HUD can be built into a canvas other than the level's own.
        /// </summary>
        internal static void BuildShopHud(Transform hud)
        {
            // In this hierarchy the description panel holds the shelf, ware and placeable panels;
            // the shelf panel holds an effects area and a cost area, and the placeable panel has
            // its own cost area.
            var panel = Ui("DescriptionPanel", hud);
            var shelfPanel = Ui("ShelfPanel", panel.transform);
            var effects = Ui("Effects", shelfPanel.transform);
            var shelfCost = Ui("ShelfCost", shelfPanel.transform);
            var warePanel = Ui("WarePanel", panel.transform);
            var placeablePanel = Ui("PlaceablePanel", panel.transform);
            var placeableCost = Ui("PlaceableCost", placeablePanel.transform);
            // GamepadLocation is a child of the HUD, not of the panel, and the two cost texts are
            // both named Cost but live under different parents.
            panel.AddComponent<DescriptionPanel>().SetField("DescriptionPanelGamepadLocation", Ui("GamepadLocation", hud).transform)
                .SetField("shelfPanelGO", shelfPanel).SetField("shelfCanvasGroup", shelfPanel.AddComponent<CanvasGroup>())
                .SetField("shelfNameTMP", UiText("ShelfName", shelfPanel.transform, "")).SetField("capacityTMP", UiText("Capacity", shelfPanel.transform, ""))
                .SetField("attractionTMP", UiText("Attraction", shelfPanel.transform, "")).SetField("activeEffectsTMP", UiText("ActiveEffects", effects.transform, ""))
                .SetField("shelfCostTMP", UiText("Cost", shelfCost.transform, "")).SetField("shelfCostGO", shelfCost)
                .SetField("warePanelGO", warePanel).SetField("productNameTMP", UiText("ProductName", warePanel.transform, ""))
                .SetField("productTypeTMP", UiText("ProductType", warePanel.transform, "")).SetField("priceTMP", UiText("Price", warePanel.transform, ""))
                .SetField("itemBrandTMP", UiText("Brand", warePanel.transform, ""))
                .SetField("frozenIcons", new List<GameObject> { UiImage("CooledIcon", warePanel.transform).gameObject })
                .SetField("coolingTag", Assets.Cooled).SetField("slowItemPanel", Assets.Get<BoolVariable>("SlowItemPanel"))
                .SetField("placeablePanelGO", placeablePanel).SetField("boosterCanvasGroup", placeablePanel.AddComponent<CanvasGroup>())
                .SetField("placeableNameTMP", UiText("PlaceableName", placeablePanel.transform, ""))
                .SetField("placeableDescriptionTMP", UiText("PlaceableDescription", placeablePanel.transform, ""))
                .SetField("boosterCostTMP", UiText("Cost", placeableCost.transform, "")).SetField("placeableCostGO", placeableCost);
            Ui("TradeCategories", hud).AddComponent<CommercialItemTypeHelper>();

            var bottles = Ui("BottlePopupUI", hud);
            var popup = Ui("BottlePopup", bottles.transform);
            // The icon uses the art Bottle0 instead of art named after the object.
            UiImage("BottleIcon", popup.transform, "Bottle0");
            bottles.AddComponent<BottlePopupUI>().SetField("popup", popup).SetField("countTMP", UiText("BottleCount", popup.transform, ""))
                .SetField("bottlesCollectedVar", Assets.Get<IntVariable>("BottlesCollected")).SetField("popupSoundER", Assets.Sound("UI/BottlePopup"));

            var messages = Ui("MessageBox", hud);
            var box = Ui("Message", messages.transform);
            // The view receives the inner Message object as its box, with the title and body texts
            // inside it.
            messages.AddComponent<MessageBoxView>().SetField("box", box).SetField("titleTMP", UiText("Title", box.transform, ""))
                .SetField("bodyTMP", UiText("Body", box.transform, ""));
        }

        // --- The shop's objects; the placeables are also the prefabs of their items (see Assets.RegisterShop) ---

        internal static GameObject ShelfObject(string name, Transform parent, float x, float y)
        {
            // The 2 by 1 trigger matches the 2 by 1 grid size given to the placeable below.
            var go = Interactive(name, parent, x, y, new Vector2(2, 1), out var gfx);
            // Shelves hold 10 wares and are not crates; the excluded tag is the same Cooled tag
            // the fridge lists as required.
            var shelf = Stock(go, 10, false);
            shelf.excludedTags = new[] { Assets.Cooled };
            PlaceableOn<ShelfPlaceable>(go, "SmallShelf", Assets.ShelfItem, new Vector2Int(2, 1))
                .SetField("pickedUpSoundER", Assets.Sound("Shop/PlaceablePickedUp")).SetField("failSoundER", Assets.Sound("UI/Fail"));
            go.AddComponent<ShelfInteraction>().SetField("shelf", shelf).SetField("focusGfx", gfx).SetField("interactionText", ShopText("Shelf"));
            go.AddComponent<BoostContainer>();
            Persistent<ShelfPersistentObject>(go);
            return go;
        }

        internal static GameObject CrateObject(string name, Transform parent, float x, float y)
        {
            var go = Interactive(name, parent, x, y, Vector2.one, out var gfx);
            // Crates hold 20 wares, twice what a shelf holds, and are flagged as crates.
            Stock(go, 20, true);
            PlaceableOn<CratePlaceable>(go, "Crate", Assets.CrateItem, Vector2Int.one)
                .SetField("pickedUpSoundER", Assets.Sound("Shop/PlaceablePickedUp")).SetField("lockedSoundER", Assets.Sound("UI/Fail"));
            go.AddComponent<CrateInteraction>().SetField("focusGfx", gfx);
            // Crates save through the shelf's persistent type, since Stock gives them a Shelf too.
            Persistent<ShelfPersistentObject>(go);
            return go;
        }

        internal static GameObject PlantObject(string name, Transform parent, float x, float y)
        {
            // Plants get no Stock, so they hold no wares, and they save through the default
            // persistent type.
            var go = Interactive(name, parent, x, y, Vector2.one, out var gfx);
            var plant = PlaceableOn<DefaultPlaceable>(go, "Plant", Assets.PlantItem, Vector2Int.one)
                .SetField("animDuration", 0.2f).SetField("pickedUpSoundER", Assets.Sound("Shop/PlaceablePickedUp"));
            go.AddComponent<DefaultPlaceableInteraction>().SetField("placeable", plant).SetField("focusGfx", gfx);
            Persistent<DefaultPersistentObject>(go);
            return go;
        }

        /// <summary>The ware on a shelf: its sprite, its quantity and its sounds.</summary>
        internal static GameObject EntityItem()
        {
            var sprite = SpriteObject("EntityItem");
            // Cleared after SpriteObject gave it the blank placeholder, so the ware shows nothing
            // until a sprite is set.
            sprite.sprite = null;
            var go = sprite.gameObject;
            var gfx = go.AddComponent<EntityItemGfx>().SetField("animator", go.AddComponent<Animator>());
            gfx.textMeshPro = Go("Quantity", go.transform, 0.3f, -0.3f).AddComponent<TextMeshPro>();
            // There are two emitters on one object; they are told apart only by the field each one
            // is assigned to.
            var placed = go.AddComponent<StudioEventEmitter>();
            placed.EventReference = Assets.Sound("Shop/WarePlaced");
            var pickedUp = go.AddComponent<StudioEventEmitter>();
            pickedUp.EventReference = Assets.Sound("Shop/WarePickedUp");
            go.AddComponent<EntityItem>().SetField("entityItemGfx", gfx).SetField("fmodEmitterPickup", pickedUp)
                .SetField("fmodEmitterPlaced", placed).SetField("failSoundER", Assets.Sound("UI/Fail"));
            return go;
        }

        static void FridgeObject(string name, float x, float y)
        {
            var go = Interactive(name, null, x, y, new Vector2(1.5f, 1), out var gfx);
            // A 40% alpha sprite at the same spot as FridgeItem, 0.2 above the fridge's centre.
            var previous = SpriteObject("PreviousItem", go.transform, 0, 0.2f);
            previous.color = new Color(1, 1, 1, 0.4f);
            // Its requiredTags hold only Cooled, and its reference text and interaction text both
            // use the Fridge key.
            var fridge = go.AddComponent<Fridge>().SetField("fridgeRef", ShopText("Fridge")).SetField("requiredTags", new[] { Assets.Cooled })
                .SetField("itemRenderer", SpriteObject("FridgeItem", go.transform, 0, 0.2f)).SetField("previousItemIndicator", previous)
                .SetField("quantityTMP", Go("Quantity", go.transform, 0.4f, -0.3f).AddComponent<TextMeshPro>())
                .SetField("placedSoundER", Assets.Sound("Shop/WarePlaced")).SetField("pickedUpSoundER", Assets.Sound("Shop/WarePickedUp"))
                .SetField("failSoundER", Assets.Sound("UI/Fail"));
            go.AddComponent<FridgeInteraction>().SetField("fridge", fridge).SetField("focusGfx", gfx).SetField("interactionText", ShopText("Fridge"));
            Persistent<FridgePersistentObject>(go);
        }

        static BottleSpot BottleSpotObject(string name, Transform parent, float x, float y)
        {
            var go = Go(name, parent, x, y);
            // The sprite is cleared, so the spot starts showing no bottle.
            var bottle = SpriteObject("Bottle", go.transform);
            bottle.sprite = null;
            var pickup = Go("Pickup", go.transform);
            // The pickup, not the spot, sits on the interactive layer with a 0.8 by 0.8 trigger.
            pickup.layer = StaticVariables.Layers.Interactive;
            Trigger(pickup, new Vector2(0.8f, 0.8f));
            var interaction = pickup.AddComponent<BottleSpotInteraction>()
                .SetField("gfx", pickup.AddComponent<InteractableDefaultGfx>().SetField("spriteRenderers", new[] { bottle }))
                .SetField("interactionSound", Assets.Sound("Environment/BottlePickUp")).SetField("interactionText", ShopText("CollectBottle"));
            var spot = go.AddComponent<BottleSpot>().SetField("sr", bottle).SetField("bottlesCollectedVar", Assets.Get<IntVariable>("BottlesCollected"))
                .SetField("interaction", interaction).SetField("settings", Assets.Bottles);
            // The interaction and the spot refer to each other, so this back link can only be set
            // once the spot exists.
            interaction.SetField("bottleSpot", spot);
            pickup.SetActive(false);
            Persistent<BottleSpotPersistentObject>(go);
            return spot;
        }

        /// <summary>A mirror whose image copies the player's animators and fades with the distance.</summary>
        static void Mirror(float x, float y)
        {
            var mirror = SpriteObject("Mirror", null, x, y).gameObject;
            var image = Go("MirrorImage", mirror.transform);
            var parts = new[] { "Body", "Hair", "Face", "UpperBody", "LowerBody", "Shoes" };
            var mirrored = mirror.AddComponent<PlayerMirrorImage>().SetField("mirrorImageTransform", image.transform);
            // The player is looked up by name when the scene is built; if none exists,
            // playerTransform is left unset and every part gets a null player animator.
            var player = GameObject.Find("Player");
            if (player) mirrored.SetField("playerTransform", player.transform);
            // All six parts read the same animator, the first one found in the player's children.
            var playerAnimator = player ? player.GetComponentInChildren<Animator>() : null;
            foreach (var part in parts)
            {
                var sprite = SpriteObject("Mirror" + part, image.transform);
                // Field names are built from the part name, e.g. Hair gives animHair,
                // mirrorImageRendererHair and playerHairAnim.
                mirrored.SetField("anim" + part, sprite.gameObject.AddComponent<Animator>()).SetField("mirrorImageRenderer" + part, sprite)
                    .SetField("player" + part + "Anim", playerAnimator);
            }
        }

        /// <summary>The wardrobe: each body part's chosen colour and its number, and a button to the next colour.</summary>
        static void Wardrobe()
        {
            var canvas = UiCanvas("Wardrobe").transform;
            var colours = canvas.gameObject.AddComponent<CharacterVFXManager>();
            var palettes = new List<CharacterVFXManager.BodyPartPalette>();
            // The list is handed over empty and filled in the loop below; the component holds this
            // same List object.
            colours.SetField("palettes", palettes);
            // Each pair is the body part key used by NextColor and the swatch, plus a display name
            // for the objects, e.g. Upper Body gives ShirtColour, ShirtNumber and ShirtNext.
            foreach (var (part, name) in new[] { ("Hair", "Hair"), ("Upper Body", "Shirt") })
            {
                // Each part gets its own material, found by shader name at build time and shared
                // by the palette and the swatch.
                var material = new Material(Shader.Find("Quatabex/CharacterColour")) { name = name + "Colour" };
                // Three colours per part; the third is near-black at alpha 0.1.
                palettes.Add(new CharacterVFXManager.BodyPartPalette
                {
                    bodyPart = part, displayMaterial = material,
                    colors = new List<Color> { new Color(0.3f, 0.2f, 0.1f), new Color(0.9f, 0.8f, 0.3f), new Color(0.1f, 0.1f, 0.1f, 0.1f) },
                });
                var swatch = UiImage(name + "Colour", canvas, "Swatch");
                var swapper = swatch.gameObject.AddComponent<CharacterCreatorColorBackgroundSwapper>().SetField("referenceMat", material)
                    .SetField("image", swatch).SetField("bodyPart", part).SetField("tmpText", UiText(name + "Number", canvas, ""));
                UiButton(name + "Next", canvas, () =>
                {
                    // The colour advances before the swatch refreshes, so the swatch shows the new
                    // colour.
                    colours.NextColor(part);
                    swapper.UpdateColor();
                });
            }
        }

        // --- Parts ---

        static LocalizedString ShopText(string key) => new LocalizedString("UI", key);

        static BoxCollider2D Trigger(GameObject go, Vector2 size)
        {
            // The collider is returned so callers can hand it on, as the mouse hint zone and Wall
            // do.
            var box = go.AddComponent<BoxCollider2D>();
            box.isTrigger = true;
            box.size = size;
            return box;
        }

        /// <summary>A sprite the player points at (on the interactive layer), with its focus outline.</summary>
        static GameObject Interactive(string name, Transform parent, float x, float y, Vector2 size, out InteractableDefaultGfx gfx)
        {
            // The name is also the art name, so every shelf made by ShelfObject("SmallShelf", ...)
            // uses art SmallShelf.
            var sprite = SpriteObject(name, parent, x, y);
            var go = sprite.gameObject;
            go.layer = StaticVariables.Layers.Interactive;
            Trigger(go, size);
            gfx = go.AddComponent<InteractableDefaultGfx>().SetField("spriteRenderers", new[] { sprite });
            return go;
        }

        static Shelf Stock(GameObject go, int capacity, bool isCrate)
        {
            // Each stock gets a 40% alpha indicator 0.2 above its centre, with its sprite cleared.
            var indicator = SpriteObject("PreviousItem", go.transform, 0, 0.2f);
            indicator.sprite = null;
            indicator.color = new Color(1, 1, 1, 0.4f);
            var shelf = go.AddComponent<Shelf>().SetField("entityItemPrefab", Assets.EntityItemPrefab).SetField("failSoundER", Assets.Sound("UI/Fail"));
            shelf.previousItemIndicator = indicator;
            shelf.capacity = capacity;
            shelf.baseAttraction = 1;
            shelf.isCrate = isCrate;
            return shelf;
        }

        static T PlaceableOn<T>(GameObject go, string id, PlaceableItem item, Vector2Int size) where T : Placeable
        {
            // All placeables share the pickup events, placed sound and scene collection; only the
            // id, item and size differ per call.
            var placeable = go.AddComponent<T>().SetField("placeableId", id).SetField("placeableItem", item)
                .SetField("placeablePickupStartedEvent", Assets.Get<PlaceableGameEvent>("PlaceablePickupStarted"))
                .SetField("placeableBeforePickupEvent", Assets.Get<PlaceableGameEvent>("PlaceableBeforePickup"))
                .SetField("placeablePickedUpEvent", Assets.Get<GameEvent>("PlaceablePickedUp")).SetField("placedSoundER", Assets.Sound("Shop/PlaceablePlaced"))
                .SetField("placeablesInSceneCollection", Assets.Get<PlaceableCollection>("PlaceablesInScene"));
            placeable.animator = go.AddComponent<Animator>();
            // Grid size in cells, e.g. 2 by 1 for the shelf.
            placeable.size = size;
            return placeable;
        }

        static T Persistent<T>(GameObject go) where T : PersistentObject
        {
            // The GUID component is added before the persistent component, which also gets the
            // scene collection and the current level name.
            go.AddComponent<GuidComponent>();
            return go.AddComponent<T>().SetField("persistentObjectsInSceneCollection", Assets.PersistentObjects)
                .SetField("currentLevelNameVar", Assets.CurrentLevelName);
        }

        static Animator Wall(string name, float x, float y, float width)
        {
            var sprite = SpriteObject(name, null, x, y);
            // The wall's collider is a width-by-1 trigger on the wall's own object.
            sprite.gameObject.AddComponent<Wall>().SetField("boxCollider", Trigger(sprite.gameObject, new Vector2(width, 1)))
                .SetField("wallsInScene", Assets.Get<WallCollection>("WallsInScene"));
            // The Animator is returned so it can be passed to a trigger as wallAnimator.
            return sprite.gameObject.AddComponent<Animator>();
        }

        /// <summary>A door that stands open when the player came in through it (its level entry).</summary>
        static DoorAnimation Door(string name, float x, float y, string entry)
        {
            var go = SpriteObject(name, null, x, y).gameObject;
            return go.AddComponent<DoorAnimation>().SetField("isTiedToLevelEntry", true).SetField("doorLevelEntry", entry)
                .SetField("animator", go.AddComponent<Animator>()).SetField("closeDelay", 0.5f);
        }

        /// <summary>
        /// The path is the scene name, an @, then the entry name, e.g. OutsideShopScene@ShopDoor.
        /// </summary>
        static void Doorway(string name, float x, float y, Vector2 size, string levelPath)
        {
            var go = Go(name, null, x, y);
            Trigger(go, size);
            go.AddComponent<LevelDoor>().SetField("levelPath", levelPath);
        }
    }
}
