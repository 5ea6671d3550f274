/*
 * Sets up the PDA side of the game. RegisterPda first registers the English "NPCs" and "Rooms"
 * tables, then builds assets whose LocalizedString references point at keys in those tables: two
 * townsfolk, wall and floor skin lists, and the parcel event. It then adds a marketing app to the
 * belonging database. Townsperson and Skin write their fields onto assets obtained by name, so the
 * table keys and the names passed in must agree. SkinSprites builds one sprite entry per skin for
 * a named feature.
 */
using System.Collections.Generic;
using Quatabex.Core;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;

namespace Quatabex.Start
{
    /// <summary>The PDA's assets: the townsfolk of the customer database, the room skins of the camper, the mailbox's
    /// parcel event and the marketing app it delivers.</summary>
    public static partial class Assets
    {
        public static NPCSettings Vera { get; private set; }
        public static NPCSettings Greta { get; private set; }
        public static List<CustomizableSetting> WallSkins { get; private set; }
        public static List<CustomizableSetting> FloorSkins { get; private set; }
        public static StringGameEvent ParcelArrived { get; private set; }

        static void RegisterPda()
        {
            // Keys follow Townsperson's scheme: the NPC name itself, and the name plus "Job" for
            // the occupation.
            LocalizationSettings.RegisterTable("en", "NPCs", new Dictionary<string, string>
            {
                ["Vera"] = "Vera", ["VeraJob"] = "Postwoman", ["Greta"] = "Greta", ["GretaJob"] = "Baker",
            });
            // Each key is a skin id, because Skin uses the id both as stringID and as the table
            // key.
            LocalizationSettings.RegisterTable("en", "Rooms", new Dictionary<string, string>
            {
                ["Planks"] = "Pine planks", ["Tiles"] = "Blue tiles", ["Linoleum"] = "Linoleum", ["Carpet"] = "Red carpet",
            });
            Vera = Townsperson("Vera", "1961", PersonalityType.Chatty);
            Greta = Townsperson("Greta", "1958", PersonalityType.Grumpy);
            // The first skin in each list is free (price 0). Tiles cost 50 and carpet 30.
            WallSkins = new List<CustomizableSetting> { Skin("Planks", 0), Skin("Tiles", 50) };
            FloorSkins = new List<CustomizableSetting> { Skin("Linoleum", 0), Skin("Carpet", 30) };
            ParcelArrived = Get<StringGameEvent>("ParcelArrived");

            // The marketing app comes by mail: receiving it shows the PDA's marketing tab.
            var app = Belonging<BLogicAppUnlock>("MarketingApp", "A PDA app for the shop's marketing.");
            // The index is set on the component of the logic prefab, so instances spawned from
            // that prefab carry it.
            app.LogicPrefab.GetComponent<BLogicAppUnlock>().intIndex = 3;
            // WaitForCompletion blocks until the database is loaded, so the app is in its
            // "belongings" list before RegisterPda returns.
            var database = (BelongingDatabase)UnityEngine.AddressableAssets.Addressables.LoadAssetAsync<BelongingDatabase>("SingletonSO/BelongingDatabase").WaitForCompletion();
            ((List<Belonging>)database.GetField("belongings")).Add(app);
        }

        /// <summary>A named NPC: its prefab's first child holds the Customer with the portrait and personality.</summary>
        static NPCSettings Townsperson(string name, string birthyear, PersonalityType personality)
        {
            // The Customer sits on the child "<name>Body", not on the root. Its portrait is the
            // art named "<name>Portrait", e.g. "VeraPortrait".
            var prefab = EngineLoop.Asset(() =>
            {
                var root = new GameObject(name);
                var body = new GameObject(name + "Body");
                body.transform.SetParent(root.transform, false);
                var customer = body.AddComponent<Customer>();
                customer.personality = personality;
                customer.sprite = SceneKit.Art(name + "Portrait");
                return root;
            });
            var settings = Get<NPCSettings>(name);
            settings.npcName = name;
            settings.npcPrefab = prefab;
            settings.birthyear = birthyear;
            settings.occupationRef = new LocalizedString("NPCs", name + "Job");
            // The display name is written through SetField, and SetField's result is what the
            // method returns.
            return settings.SetField("npcNameRef", new LocalizedString("NPCs", name));
        }

        /// <summary>
        /// For example, Skin("Tiles", 50) gives stringID "Tiles" and price 50, and its name
        /// resolves to "Blue tiles" through the "Rooms" table.
        /// </summary>
        static CustomizableSetting Skin(string id, int price)
        {
            var skin = Make<CustomizableSetting>(id);
            skin.stringID = id;
            skin.Price = price;
            skin.nameRef = new LocalizedString("Rooms", id);
            return skin;
        }

        /// <summary>The sprite a feature shows for each skin.</summary>
        public static List<CustomizableFeatureSetting> SkinSprites(string feature, List<CustomizableSetting> skins)
        {
            // One entry per skin, in list order; an empty skin list gives an empty result.
            var list = new List<CustomizableFeatureSetting>();
            foreach (var skin in skins)
            {
                // For feature "Wall" and skin "Planks", the entry asset is named "WallPlanks" and
                // its sprite is the art "Wall_Planks".
                var entry = Make<CustomizableFeatureSetting>(feature + skin.stringID);
                entry.customizableSetting = skin;
                entry.sprite = SceneKit.Art(feature + "_" + skin.stringID);
                list.Add(entry);
            }
            return list;
        }
    }
}
