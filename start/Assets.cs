/*
 * Creates the game's scriptable assets in code and keeps them in static properties. Named assets
 * come from a per-name cache, one-off settings are made fresh, and their fields are filled through
 * SetField chains. Register clears the cache and builds everything so each asset exists before
 * another is wired to it, then fills the databases, PDA, strings and story. Belongings pair an
 * asset with a logic prefab, and quests add their names to the English "Quests" table.
 */
using System.Collections.Generic;
using Quatabex.Core;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.InputSystem;
using UnityEngine.Localization;
using UnityEngine.Localization.Settings;

namespace Quatabex.Start
{
    /// <summary>The assets a Unity build would ship (settings, databases, events, variables, materials), made in code and
    /// registered by address.</summary>
    public static partial class Assets
    {
        public static CursorAsset IdleCursor { get; private set; }
        public static Material ScanLinesMaterial { get; private set; }
        public static PersistenceSystem Persistence { get; private set; }
        public static QuestSystem Quests { get; private set; }
        public static StringVariable CurrentLevelName { get; private set; }
        public static PersistentObjectCollection PersistentObjects { get; private set; }
        public static TimeOfDaySettings TimeOfDay { get; private set; }
        public static StateOfDaySettings StateOfDay { get; private set; }
        public static DailyLoopSettings DailyLoop { get; private set; }
        public static InputActionReference AnyInput { get; private set; }

        /// <summary>
        /// Cache behind Get: one asset per name, shared by every caller asking for that name.
        /// </summary>
        static readonly Dictionary<string, ScriptableObject> Named = new();

        /// <summary>One asset of a type per name (a variable, an event), made on first use.</summary>
        public static T Get<T>(string name) where T : ScriptableObject
        {
            // A cached asset is reused only if it has type T and is not destroyed; otherwise a new
            // one replaces the entry, so Get<BoolVariable>("X") after Get<IntVariable>("X") gives
            // a fresh asset under "X".
            if (Named.TryGetValue(name, out var so) && so is T t && t) return t;
            t = ScriptableObject.CreateInstance<T>();
            t.name = name;
            Named[name] = t;
            return t;
        }

        /// <summary>A cursor with its own texture, one per name.</summary>
        public static CursorAsset Cursor(string name)
        {
            var cursor = Get<CursorAsset>(name);
            // The texture is made only the first time, so repeated Cursor("CursorIdle") calls
            // share one 32×32 texture.
            if (cursor.texture2D == null) cursor.texture2D = new Texture2D(32, 32) { name = name };
            return cursor;
        }

        /// <summary>
        /// Unlike Get, nothing is cached: each call gives a new asset, even for a name used before.
        /// </summary>
        public static T Make<T>(string name) where T : ScriptableObject
        {
            var so = ScriptableObject.CreateInstance<T>();
            so.name = name;
            return so;
        }

        public static void Register()
        {
            // Clearing first means a second Register builds new variables and events instead of
            // reusing the previous ones.
            Named.Clear();
            IdleCursor = Cursor("CursorIdle");
            ScanLinesMaterial = new Material(Shader.Find("Quatabex/UIScanLines")) { name = "ScanLines" };
            LocalizationSettings.AddLocale(Locale.CreateLocale("en"));
            LocalizationSettings.AddLocale(Locale.CreateLocale("de"));

            CurrentLevelName = Get<StringVariable>("CurrentLevelName");
            PersistentObjects = Get<PersistentObjectCollection>("PersistentObjectsInScene");
            TimeOfDay = Make<TimeOfDaySettings>("TimeOfDaySettings");
            StateOfDay = Make<StateOfDaySettings>("StateOfDaySettings");
            // The day loop wakes the player in the "PlayerCamper" level at its "Bed" entry and
            // raises the day count.
            DailyLoop = Make<DailyLoopSettings>("DailyLoopSettings")
                .SetField("sceneEndAlertTime", new Vector2Int(20, 45)).SetField("sceneEndTime", new Vector2Int(21, 0))
                .SetField("wakingUpStartTime", new Vector2Int(7, 0)).SetField("increaseDayCount", true)
                .SetField("wakeUpLevel", "PlayerCamper").SetField("wakeUpLevelEntry", "Bed");

            // Persistence and Quests refer to each other, so both are made before either is wired.
            Persistence = Make<PersistenceSystem>("PersistenceSystem");
            Quests = Make<QuestSystem>("QuestSystem");
            Quests.SetField("persistenceSystem", Persistence)
                .SetField("questStatusUpdatedGameEvent", Get<QuestSettingGameEvent>("QuestStatusUpdated"))
                .SetField("questStageUpdatedGameEvent", Get<QuestSettingGameEvent>("QuestStageUpdated"))
                .SetField("questObjectiveUpdatedGameEvent", Get<QuestObjectiveUpdatedArgsGameEvent>("QuestObjectiveUpdated"))
                .SetField("quests", new List<QuestSetting> { Quest("M1_MQTutorial1", "Open the shop"), Quest("M1_MQTutorial2", "Order wares") });
            // Persistence gets the same CurrentLevelName and PersistentObjects the properties
            // expose, and closes the loop back to Quests.
            Persistence.SetField("currentLevelNameVar", CurrentLevelName).SetField("persistentObjectsInSceneCollection", PersistentObjects)
                .SetField("questSystem", Quests);

            // A new PlayerInputActions is made here only to reference its UI AnyButton action.
            var anyButton = new PlayerInputActions().UI.AnyButton;
            AnyInput = InputActionReference.Create(anyButton);

            RegisterDatabases();
            RegisterPda();
            RegisterStrings();
            RegisterStory();
        }

        /// <summary>A belonging and the logic prefab that applies it when received.</summary>
        static Belonging Belonging<TLogic>(string id, string description) where TLogic : MonoBehaviour
        {
            var logic = EngineLoop.Asset(() => new GameObject(id + "Logic"));
            var component = logic.AddComponent<TLogic>();
            // Only BLogic components get their flag: for "Clock" that is the BoolVariable
            // "HasClock", shared with anything else asking for that name.
            if (component is BLogic belongingLogic) belongingLogic.SetField("hasBelonging", Get<BoolVariable>("Has" + id));
            // The id doubles as string id and name, and the sprite is the art found under the id.
            return Make<Belonging>(id).SetField("stringId", id).SetField("belongingName", id).SetField("description", description)
                .SetField("sprite", SceneKit.Art(id)).SetField("logicPrefab", logic);
        }

        static QuestSetting Quest(string id, string name)
        {
            var quest = Make<QuestSetting>(id).SetField("id", id).SetField("questNameRef", new LocalizedString("Quests", id));
            // Each quest adds its own name to the English "Quests" table under its id, the key
            // questNameRef points at.
            LocalizationSettings.RegisterTable("en", "Quests", new Dictionary<string, string> { [id] = name });
            return quest;
        }

        static void RegisterDatabases()
        {
            // Each database is a new asset registered at a "SingletonSO/" address, where later
            // code loads it by that name.
            Addressables.Register("SingletonSO/ItemDatabase", Make<ItemDatabase>("ItemDatabase"));
            Addressables.Register("SingletonSO/BelongingDatabase", Make<BelongingDatabase>("BelongingDatabase").SetField("belongings", new List<Belonging>
            {
                Belonging<BLogicClock>("Clock", "A pocket clock: the time of day, always at hand."),
                Belonging<BLogicWallet>("Wallet", "Where the day's takings go."),
                Belonging<BLogicPockets>("Pockets", "Room for a few wares."),
                Belonging<BLogicPlasticBag>("PlasticBag", "Carries more wares at once."),
                Belonging<BLogicSneakers>("Sneakers", "For running errands faster."),
                Belonging<BLogicShowInventory>("Backpack", "Shows what you carry."),
                Belonging<BLogicPDA>("PDA", "Planner, map and reports."),
            }));
            Addressables.Register("SingletonSO/IconDatabase", Make<IconDatabase>("IconDatabase"));
            Addressables.Register("SingletonSO/StringReferenceHelper", Make<StringReferenceHelper>("StringReferenceHelper"));
        }

        /// <summary>The English string table entries the scenes' texts use.</summary>
        static void RegisterStrings()
        {
            LocalizationSettings.RegisterTable("en", "UI", new Dictionary<string, string>
            {
                ["Monday"] = "Monday", ["Tuesday"] = "Tuesday", ["Wednesday"] = "Wednesday", ["Thursday"] = "Thursday",
                ["Friday"] = "Friday", ["Saturday"] = "Saturday", ["Sunday"] = "Sunday",
                ["GettingSleepy"] = "Getting sleepy", ["GettingSleepyBody"] = "Better head to bed soon.",
                ["SprintHold"] = "Hold to sprint", ["SprintToggle"] = "Toggle sprint", ["On"] = "On", ["Off"] = "Off",
                ["LateWarning"] = "Running late", ["LateWarningBody"] = "The shop should be open by now.",
                ["DeliveryArrived"] = "A parcel arrived", ["DeliveryArrivedBody"] = "{0} sent you {1} {2}.",
            });
        }
    }
}
