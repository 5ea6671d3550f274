/*
 * Holds the run-wide state that outlives levels and writes it to its own JSON file, separate from
 * the main save. ResetData puts everything back to new-game defaults; Awake, InitializeNewGameData
 * and LoadFromSaveData all call it. PopulateSaveData copies the live state into a GlobalSaveData
 * and writes it. LoadFromSaveData reads that file back and restores the values. It then reapplies
 * trade deals and belonging prefabs, and converts whole numbers for the blackboard. These two
 * calls come from the persistence system only if Awake registered this object with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The data of the run that outlives the levels: the global blackboard, the wares unlocked, trade deals,
    /// posters, belongings, the employee's data, tutorial flags... It is saved next to the save file, in a file
    /// of its own, when the game saves.
    /// </summary>
    public class GlobalDataManager : SingletonFindableMonobehavior<GlobalDataManager>, ISavable
    {
        /// <summary>The state of the trade with one vendor.</summary>
        [Serializable]
        public class TradeDealData
        {
            /// <summary>
            /// New games give each vendor a deal at level 0; on load, the saved level is passed to
            /// TradeDealsUtils.UnlockTradeDeal.
            /// </summary>
            public int TradeLevel;
        }

        [Header("Settings")]
        [SerializeField] private string saveFileName = "SaveGame.json";
        public bool isDemo;
        public bool cheatsEnabled;
        [Tooltip("The wares available at the start of a new game.")]
        [SerializeField] private List<string> startingWaresId = new List<string>();
        [Tooltip("Used when no variable holds the number of wares.")]
        [SerializeField] private int numWaresInTheGame = 40;
        [Tooltip("The vendors' trade perks. A new game has a deal at level 0 with each of their vendors.")]
        [SerializeField] private List<TradePerk> tradePerks = new List<TradePerk>();
        [Tooltip("The NPCs listed in the PDA's customer database.")]
        public List<NPCSettings> specialNpcs = new List<NPCSettings>();

        [Header("References")]
        [Tooltip("Optional: saves and loads the global data with the game.")]
        [SerializeField] private PersistenceSystem persistenceSystem;
        [Tooltip("The global blackboard. Empty: the one on this GameObject.")]
        [SerializeField] private BinderBlackboard blackboard;

        [Header("Asset References")]
        [SerializeField] private IntVariable numWaresInTheGameVar;
        public IntVariable bottleSpawnLvlVar;
        public IntVariable dayBottlesUnlockedVar;
        [Tooltip("Saved with the global data, reset by a new game.")]
        [SerializeField] private IntVariable playerMoney;
        [SerializeField] private IntVariable discountyPoints;

        [Header("Runtime Only")]
        [Tooltip("The game was continued from a save, not started anew.")]
        public bool startedFromMenu;
        public bool hideGylphs;
        public bool isSprinting;
        public bool hasOpenedChallenges;
        public bool hasOpenedDelivery;
        public bool hasOpenedScanner;
        /// <summary>
        /// Saved as the StringIds of its non-null entries and rebuilt from the BelongingDatabase on
        /// load.
        /// </summary>
        public List<Belonging> belongings = new List<Belonging>();
        public ShopStatsData shopStatsData = new ShopStatsData();

        /// <summary>Records the run's input (cheat key).</summary>
        public static bool inRecordMode;

        /// <summary>
        /// Reset and load replace this list rather than clear it, so a list taken earlier from
        /// AvailableItemsId no longer reflects the data.
        /// </summary>
        private List<string> _availableItemsId = new List<string>();
        private List<string> _newItemsId = new List<string>();
        /// <summary>
        /// Lets OnDestroy unregister only when Awake registered.
        /// </summary>
        private bool _registered;

        public string SaveFileName => saveFileName;
        /// <summary>
        /// With the default name, the file is "GlobalSaveGame.json".
        /// </summary>
        public string GlobalDataFileName => "Global" + saveFileName;

        public BinderBlackboard Blackboard
        {
            get
            {
                // Other managers bind their keys in their own Awake, which may come before this one's
                if (!blackboard)
                {
                    blackboard = GetComponent<BinderBlackboard>();
                    // Ensures the getter never returns null, which ResetData relies on when Awake
                    // calls it.
                    if (!blackboard) blackboard = gameObject.AddComponent<BinderBlackboard>();
                }
                return blackboard;
            }
        }

        public List<string> AvailableItemsId => _availableItemsId;
        /// <summary>Wares unlocked but not received yet: flagged as new in the ordering app.</summary>
        public List<string> NewItemsId => _newItemsId;
        public int NumWaresInTheGame => numWaresInTheGameVar ? numWaresInTheGameVar.Value : numWaresInTheGame;
        public Dictionary<string, bool> PostersUnlocked { get; private set; } = new Dictionary<string, bool>();
        public Dictionary<string, TradeDealData> TradeDealsData { get; private set; } = new Dictionary<string, TradeDealData>();
        public Dictionary<string, TradePerk> TradePerks { get; private set; } = new Dictionary<string, TradePerk>();
        public EmployeeData ChesterData { get; set; }
        public bool Show3DaysLater { get; set; }

        protected override void Awake()
        {
            base.Awake();
            // Puts the starting wares and level-0 deals in place before any load, so a session
            // without a save still has them.
            ResetData();
            if (persistenceSystem)
            {
                persistenceSystem.RegisterSavable(this);
                _registered = true;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (_registered)
            {
                persistenceSystem.UnregisterSavable(this);
            }
        }

        /// <summary>Makes a ware available to order; it stays flagged as new until it is delivered.</summary>
        public void UnlockWare(string itemId)
        {
            // An already-available ware returns here, so unlocking it again does not flag it as
            // new.
            if (string.IsNullOrEmpty(itemId) || _availableItemsId.Contains(itemId))
            {
                return;
            }

            _availableItemsId.Add(itemId);
            if (!_newItemsId.Contains(itemId))
            {
                _newItemsId.Add(itemId);
            }
        }

        #region Data Saving

        /// <summary>
        /// The load code replaces any null collection from the file with an empty one.
        /// </summary>
        [Serializable]
        private class GlobalSaveData
        {
            public bool isSprinting;
            public bool hasOpenedChallenges;
            public bool hasOpenedDelivery;
            public bool hasOpenedScanner;
            public bool show3DaysLater;
            public int playerMoney;
            public int discountyPoints;
            public ShopStatsData shopStatsData;
            public EmployeeData chesterData;
            public List<string> availableItemsId = new List<string>();
            public List<string> newItemsId = new List<string>();
            public List<string> belongingsId = new List<string>();
            public Dictionary<string, bool> postersUnlocked = new Dictionary<string, bool>();
            public Dictionary<string, TradeDealData> tradeDeals = new Dictionary<string, TradeDealData>();
            public Dictionary<string, object> blackboard = new Dictionary<string, object>();
        }

        /// <summary>
        /// Unlike a load, this leaves startedFromMenu false, since ResetData clears it.
        /// </summary>
        public void InitializeNewGameData()
        {
            ResetData();
            // A new game starts with no saved objects; a loaded game replaces them from its save.
            PersistentObjectsDB.Clear();
        }

        public void PopulateSaveData(SaveData saveData)
        {
            if (string.IsNullOrWhiteSpace(saveFileName))
            {
                return;
            }

            // Money and points are written as 0 when their variable is unassigned.
            var data = new GlobalSaveData
            {
                isSprinting = isSprinting,
                hasOpenedChallenges = hasOpenedChallenges,
                hasOpenedDelivery = hasOpenedDelivery,
                hasOpenedScanner = hasOpenedScanner,
                show3DaysLater = Show3DaysLater,
                playerMoney = playerMoney ? playerMoney.Value : 0,
                discountyPoints = discountyPoints ? discountyPoints.Value : 0,
                shopStatsData = shopStatsData,
                chesterData = ChesterData,
                availableItemsId = new List<string>(_availableItemsId),
                newItemsId = new List<string>(_newItemsId),
                belongingsId = belongings.Where(b => b).Select(b => b.StringId).ToList(),
                postersUnlocked = new Dictionary<string, bool>(PostersUnlocked),
                tradeDeals = new Dictionary<string, TradeDealData>(TradeDealsData),
                // Only plain values can be written; the rest lives for the session only
                blackboard = Blackboard.GetUnboundValuesDictionaryClone()
                    .Where(kvp => kvp.Value is string || kvp.Value is bool || kvp.Value is int || kvp.Value is long || kvp.Value is float || kvp.Value is double)
                    .ToDictionary(kvp => kvp.Key, kvp => kvp.Value),
            };

            // A failed write is only logged; the method still returns normally.
            if (!FileManager.WriteToFile(GlobalDataFileName, JsonConvert.SerializeObject(data, SaveData.JsonSettings)))
            {
                Debug.LogError($"[{nameof(GlobalDataManager)}] Could not write {GlobalDataFileName}.");
            }
        }

        public void LoadFromSaveData(SaveData saveData)
        {
            // Resetting first leaves anything missing from the file at new-game values; it must
            // come before the next line, which ResetData would otherwise undo.
            ResetData();
            // A loaded game goes on from the menu, past the first day's slow start
            startedFromMenu = true;
            // Without a global file, the game loads at new-game defaults apart from
            // startedFromMenu.
            if (string.IsNullOrWhiteSpace(saveFileName) || !FileManager.FileExists(GlobalDataFileName))
            {
                return;
            }

            if (!FileManager.LoadFromFile(GlobalDataFileName, out string json))
            {
                return;
            }

            GlobalSaveData data;
            try
            {
                // Only JsonException is caught here; other exceptions propagate to the caller.
                data = JsonConvert.DeserializeObject<GlobalSaveData>(json, SaveData.JsonSettings);
            }
            catch (JsonException e)
            {
                Debug.LogError($"[{nameof(GlobalDataManager)}] Could not read {GlobalDataFileName}: {e.Message}");
                return;
            }
            // A file holding the JSON literal null deserializes to null and leaves the defaults.
            if (data == null)
            {
                return;
            }

            isSprinting = data.isSprinting;
            hasOpenedChallenges = data.hasOpenedChallenges;
            hasOpenedDelivery = data.hasOpenedDelivery;
            hasOpenedScanner = data.hasOpenedScanner;
            Show3DaysLater = data.show3DaysLater;
            if (playerMoney) playerMoney.Value = data.playerMoney;
            if (discountyPoints) discountyPoints.Value = data.discountyPoints;
            shopStatsData = data.shopStatsData ?? new ShopStatsData();
            ChesterData = data.chesterData;
            // The saved list is used as is; the starting wares are not merged back in.
            _availableItemsId = data.availableItemsId ?? new List<string>();
            _newItemsId = data.newItemsId ?? new List<string>();
            PostersUnlocked = data.postersUnlocked ?? new Dictionary<string, bool>();
            // This replaces the deals that ResetData built, so vendors absent from the file have
            // no deal entry after a load.
            TradeDealsData = data.tradeDeals ?? new Dictionary<string, TradeDealData>();
            foreach (var deal in TradeDealsData) TradeDealsUtils.UnlockTradeDeal(deal.Key, deal.Value.TradeLevel);
            foreach (string belongingId in data.belongingsId ?? new List<string>())
            {
                // Ids that the database does not resolve are skipped.
                Belonging belonging = SingletonScriptableObject<BelongingDatabase>.Instance.GetBelonging(belongingId);
                if (!belonging) continue;
                belongings.Add(belonging);
                // The owned belonging's effect (its flag, the wallet, the PDA and its apps) applies again
                if (belonging.LogicPrefab) Instantiate(belonging.LogicPrefab);
            }

            // JSON reads whole numbers back as long: the game stores them as int
            var values = new Dictionary<string, object>();
            foreach (var kvp in data.blackboard ?? new Dictionary<string, object>())
            {
                // Newtonsoft reads a saved 5 back as long 5, which is stored as int 5. A value
                // such as 3000000000 is outside the int range and stays a long; non-integer
                // numbers are left unchanged.
                values[kvp.Key] = kvp.Value is long l && l >= int.MinValue && l <= int.MaxValue ? (int)l : kvp.Value;
            }
            // The blackboard was cleared by ResetData, so it holds only the restored values.
            Blackboard.PopulateFromDictionary(values);
        }

        private void ResetData()
        {
            startedFromMenu = false;
            hasOpenedChallenges = false;
            hasOpenedDelivery = false;
            hasOpenedScanner = false;
            Show3DaysLater = false;
            // Copying keeps UnlockWare from adding to the serialized starting list.
            _availableItemsId = new List<string>(startingWaresId);
            _newItemsId = new List<string>();
            PostersUnlocked = new Dictionary<string, bool>();
            TradeDealsData = new Dictionary<string, TradeDealData>();
            TradePerks = new Dictionary<string, TradePerk>();
            foreach (TradePerk perk in tradePerks)
            {
                // TradePerk is modified through the foreach variable, so it is a reference type,
                // and this relocks the shared perk objects themselves.
                perk.unlocked = false;
                TradePerks[perk.description] = perk;
                // A new TradeDealData has TradeLevel 0.
                TradeDealsData[perk.vendorName] = new TradeDealData();
            }
            belongings.Clear();
            ChesterData = null;
            shopStatsData = new ShopStatsData();
            if (playerMoney) playerMoney.Value = 0;
            if (discountyPoints) discountyPoints.Value = 0;
            // Empties the blackboard so a following load fills a clean one.
            Blackboard.ClearValues();
        }

        #endregion
    }
}
