/*
 * Fills the shop's databases. RegisterShop loads the item database and works only on an instance
 * it has not filled before. It creates a tag, four wares and three placeables, and appends them to
 * the database's item list. It then registers prefab builders under the addresses the placeables
 * name, registers two outline materials, and sets the pick and bottle variables. Next it builds
 * the bottle settings and, last, registers the UI texts and fills the string helper's empty
 * references. Ware and Placeable create each item by id and chain SetField calls onto it.
 */
using System.Collections.Generic;
using FMODUnity;
using Quatabex.Core;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;

namespace Quatabex.Start
{
    /// <summary>The shop's assets: a few wares and their tag, the placeable items and their prefabs, the shelf texts, the
    /// outline materials and the bottle settings.</summary>
    public static partial class Assets
    {
        /// <summary>
        /// Each address is used twice: a placeable records it as its prefab address, and
        /// RegisterShop registers the built prefab under it, so loading the address yields that
        /// prefab.
        /// </summary>
        public const string ShelfAddress = "Placeables/SmallShelf";
        public const string PlantAddress = "Placeables/Plant";

        public static ItemTag Cooled { get; private set; }
        public static CommercialItem Apples { get; private set; }
        public static CommercialItem Milk { get; private set; }
        public static CommercialItem Soda { get; private set; }
        public static CommercialItem Cola { get; private set; }
        public static PlaceableItem ShelfItem { get; private set; }
        public static PlaceableItem CrateItem { get; private set; }
        public static PlaceableItem PlantItem { get; private set; }
        public static GameObject EntityItemPrefab { get; private set; }
        public static BottleManagerSettings Bottles { get; private set; }

        /// <summary>
        /// The database instance last filled; a repeat call on the same instance adds nothing
        /// twice.
        /// </summary>
        static ItemDatabase _shopItemsIn;

        /// <summary>Fills the registered databases with the shop's assets, once per registration of the databases. Runs
        /// after Register (Scenes.Register calls it), before any save is read: a save names its wares by id.</summary>
        public static void RegisterShop()
        {
            var items = Addressables.LoadAssetAsync<ItemDatabase>("SingletonSO/ItemDatabase").WaitForCompletion();
            // A missing database, or the one already filled, returns early. A different instance,
            // e.g. after the databases are registered again, is filled anew.
            if (!items || items == _shopItemsIn) return;
            _shopItemsIn = items;

            Cooled = Make<ItemTag>("Cooled");
            // The prices given here are what customers pay; Ware sets the player's buying price
            // one lower.
            Apples = Ware("item_apples", "Apples", "Orchard Hill", CommercialItemType.Produce, 3);
            Milk = Ware("item_milk", "Milk", "Meadow Farm", CommercialItemType.AnimalProducts, 2, Cooled);
            Soda = Ware("item_soda", "Soda", "Fizz", CommercialItemType.Drinks, 2);
            // Only Cola also gets a vendor value.
            Cola = Ware("item_cola", "Cola", "Cola", CommercialItemType.Drinks, 3).SetField("vendor", VendorName.Vendor_Cola);
            EntityItemPrefab = EngineLoop.Asset(Scenes.EntityItem);
            // The crate uses PlaceableUtils' address rather than one declared here.
            ShelfItem = Placeable("SmallShelf", "Small shelf", ShelfAddress, PlaceableItem.PlaceableItemType.shelf, 40, "Holds ten wares that need no cooling.");
            CrateItem = Placeable("placeable_crate", "Crate", PlaceableUtils.CratePrefabAddress, PlaceableItem.PlaceableItemType.shelf, 5, "Holds twenty wares.");
            PlantItem = Placeable("Plant", "Potted plant", PlantAddress, PlaceableItem.PlaceableItemType.decoration, 10, "A leafy friend for a corner of the shop.");
            ((List<Item>)items.GetField("items")).AddRange(new Item[] { Apples, Milk, Soda, Cola, ShelfItem, CrateItem, PlantItem });
            // Each prefab is built with no parent at the origin. Its name matches the prefab names
            // the placeables expect.
            Addressables.Register(ShelfAddress, EngineLoop.Asset(() => Scenes.ShelfObject("SmallShelf", null, 0, 0)));
            Addressables.Register(PlaceableUtils.CratePrefabAddress, EngineLoop.Asset(() => Scenes.CrateObject("Crate", null, 0, 0)));
            Addressables.Register(PlantAddress, EngineLoop.Asset(() => Scenes.PlantObject("Plant", null, 0, 0)));

            // Both materials come from the same shader and differ only in name.
            Resources.Register("PixelOutlineNear", new Material(Shader.Find("Quatabex/PixelOutline")) { name = "PixelOutlineNear" });
            Resources.Register("PixelOutlineFar", new Material(Shader.Find("Quatabex/PixelOutline")) { name = "PixelOutlineFar" });
            Get<BoolVariable>("CanPickWares").Value = true;
            Get<BoolVariable>("CanPickPlaceables").Value = true;
            // Bottles lie about from the first evening: one is thrown on the first visit of each day.
            Get<IntVariable>("DayBottlesUnlocked").Value = -1;
            Get<IntVariable>("BottleSpawnLevel").Value = 1;
            // The bottle settings share the BottleSpawnLevel variable just set, rather than
            // holding a copy of the level.
            Bottles = Make<BottleManagerSettings>("BottleManagerSettings");
            Bottles.bottleSpawnLevel = Get<IntVariable>("BottleSpawnLevel");
            // Three throw probabilities: the first is 0, the other two are 1.
            Bottles.throwProbability = new List<float> { 0f, 1f, 1f };
            Bottles.bottleSprites = new List<Sprite>();
            // Six sprites, from the art "Bottle0" through "Bottle5".
            for (int i = 0; i < 6; i++) Bottles.bottleSprites.Add(SceneKit.Art("Bottle" + i));
            Bottles.energyUnlocked = Get<BoolVariable>("EnergyBottlesUnlocked");
            Bottles.waterUnlocked = Get<BoolVariable>("WaterBottlesUnlocked");

            // Strings come last. They are registered even if the string helper fails to load,
            // since RegisterShopStrings only skips the field filling then.
            RegisterShopStrings(Addressables.LoadAssetAsync<StringReferenceHelper>("SingletonSO/StringReferenceHelper").WaitForCompletion());
        }

        /// <summary>
        /// For example, Sound("UI/Fail") looks up "event:/SFX/UI/Fail".
        /// </summary>
        public static EventReference Sound(string path) => EventReference.Find("event:/SFX/" + path);

        /// <summary>
        /// The player's price is the customer price minus one: Apples at 3 cost the player 2, and
        /// Milk at 2 costs 1. With no tags, itemTags is an empty list. The sprite art is looked up
        /// by display name, e.g. "Apples".
        /// </summary>
        static CommercialItem Ware(string id, string name, string brand, CommercialItemType type, int price, params ItemTag[] tags)
        {
            var ware = Make<CommercialItem>(id).SetField("stringId", id).SetField("itemName", name).SetField("brand", brand)
                .SetField("type", type).SetField("customerPurchasePrice", price).SetField("playerPurchasePrice", price - 1)
                .SetField("itemTags", new List<ItemTag>(tags));
            ware.sprite = SceneKit.Art(name);
            return ware;
        }

        /// <summary>
        /// Every placeable stacks to 5, stays off shopping lists and reports placement through the
        /// PlaceablePlaced event. Its sprite is looked up by id, e.g. "placeable_crate".
        /// </summary>
        static PlaceableItem Placeable(string id, string name, string address, PlaceableItem.PlaceableItemType type, int price, string description)
        {
            var item = Make<PlaceableItem>(id).SetField("stringId", id).SetField("itemName", name).SetField("maxStack", 5)
                .SetField("placeablePrefabAddress", address).SetField("placeableType", type).SetField("price", price)
                .SetField("description", description).SetField("persistenceSystem", Persistence)
                .SetField("placeablePlacedEvent", Get<PlaceableGameEvent>("PlaceablePlaced")).SetField("failSoundER", Sound("UI/Fail"))
                .SetField("availableOnShoppingLists", false);
            item.sprite = SceneKit.Art(id);
            return item;
        }

        /// <summary>The shelf messages and prompts; the shared texts' asset gets the ones it has no text for.</summary>
        static void RegisterShopStrings(StringReferenceHelper texts)
        {
            LocalizationSettings.RegisterTable("en", "UI", new Dictionary<string, string>
            {
                ["ItemsOnly"] = "Wares only", ["ItemsOnlyBody"] = "{0} can't go on the {1}: only wares can.",
                ["CoolingNeeded"] = "Needs cooling", ["CoolingNeededBody"] = "{0} has to go in a fridge.",
                ["NoCoolingNeeded"] = "No cooling needed", ["NoCoolingNeededBody"] = "{0} doesn't go in a fridge.",
                ["Interact"] = "Interact", ["PickUpItem"] = "Take", ["PickUp"] = "Pick up", ["PlaceItem"] = "Stock", ["Place"] = "Place",
                ["Fridge"] = "Fridge", ["Shelf"] = "Shelf", ["Chest"] = "Chest", ["CollectBottle"] = "Collect bottle", ["Sleep"] = "Sleep",
            });
            // The table above is registered either way; only filling the helper's fields needs the
            // helper.
            if (!texts) return;
            // Only these seven keys are pushed into the helper; the others exist only in the "UI"
            // table.
            foreach (var key in new[] { "ItemsOnly", "ItemsOnlyBody", "CoolingNeeded", "CoolingNeededBody", "NoCoolingNeeded", "NoCoolingNeededBody", "Interact" })
            {
                // The field name is the key with a lower-case first letter plus "Ref":
                // "ItemsOnlyBody" becomes "itemsOnlyBodyRef".
                string field = char.ToLowerInvariant(key[0]) + key.Substring(1) + "Ref";
                // A field that already holds a non-empty LocalizedString is kept. A null or empty
                // one is replaced with the "UI" table entry for the key.
                if (texts.GetField(field) is not LocalizedString { IsEmpty: false }) texts.SetField(field, new LocalizedString("UI", key));
            }
        }
    }
}
