/*
 * Holds the tuning for customer spawning and picks and spawns customers. Curves are read at the
 * current in-game hour (normalized clock time × 24) to give delays, the customer cap and rush-hour
 * triggers. Selection flattens every customer's options once, skips customers already seen today,
 * keeps only the highest-priority options valid right now, and makes a weighted random pick.
 * Spawning instantiates the addressable prefab, sets it up, and records the visit. Those visits
 * feed both the daily exclusion set and the global blackboard counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Serialization;
using Random = System.Random;
using Object = UnityEngine.Object;

namespace Quatabex.Core
{
    [CreateAssetMenu(menuName = "Quatabex/Customer Spawn Settings")]
    public class CustomerSpawnSettings : ScriptableObject
    {

        private static string CustomerVisitedShopCountBlackboardPrefix = "CustomerVisitedShopCount_";

        public bool spawnCustomers = true;
        public Vector2 firstCustomerSpawnDelayRange = new Vector2(3f, 7f);
        public float minDelay;
        public float minDelaySlow;
        public float maxDelaySlow;
        public float minDelayFast;
        public float maxDelayFast;

        public AnimationCurve introSpawnCurve;

        [SerializeField]
        private AnimationCurve spawnDelayModiferCurve;

        /// <summary>
        /// Default is a flat 25 for every hour of the day.
        /// </summary>
        public AnimationCurve nextDeltaTimeByHour = AnimationCurve.Constant(0, 24, 25);
        public float maxDelay = Mathf.Infinity;
        [SerializeField]
        private AnimationCurve maxCustomersAtATime = AnimationCurve.Constant(0, 24, 5);

        [Serializable]
        public struct CustomerSelectionEntry
        {
            public string customerName;
            public CustomerSelectionSettings customerSelectionSettings;
        }

        [Header("Available Customers")]
        [SerializeField]
        private List<CustomerSelectionEntry> availableCustomers = new List<CustomerSelectionEntry>();

        [SerializeField]
        private List<float> RushHourTimes;
        /// <summary>
        /// Flags parallel to RushHourTimes, allocated lazily by IsRush and discarded by
        /// ResetDidRushHours.
        /// </summary>
        private bool[] didRushHour;
        /// <summary>
        /// Starts at -1 so the first selection always clears the daily set.
        /// </summary>
        private int _currentDayCount = -1;
        private readonly HashSet<string> _customersThatVisitedToday = new HashSet<string>();
        private List<KeyValuePair<string, CustomerSelectionOption>> _allAvailableOptions;


        #region Methods

        /// <summary>
        /// With the default flat curve this returns 5 at any hour; fractional curve values are
        /// rounded to the nearest int.
        /// </summary>
        public int GetMaxCustomersAtATimeNow()
        {
            return Mathf.RoundToInt(maxCustomersAtATime.Evaluate(ClockManager.Instance.NormalizedClockTime * 24f));

        }

        public float GetIntroSpawnCurve()
        {
            // dayCount is clamped to 0..5, so every day from the fifth on reads the same point of
            // the intro curve.
            float t = Num.Map(Mathf.Clamp(ClockManager.Instance.dayCount, 0, 5), 5);
            return introSpawnCurve.Evaluate(t);

        }

        public float GetSpawnDelayModifer()
        {
            return spawnDelayModiferCurve.Evaluate(ClockManager.Instance.NormalizedClockTime * 24);
        }

        /// <summary>
        /// Rush hours fire in list order, at most one per call. Only the first untriggered entry is
        /// checked. With RushHourTimes [12, 18] at hour 13, the first call marks index 0 and
        /// returns true. Later calls see 13 &lt; 18 at index 1 and return false until hour 18. Once
        /// all entries have fired it stays false until ResetDidRushHours.
        /// </summary>
        public bool IsRush()
        {
            if (didRushHour == null)
            {
                didRushHour = new bool[RushHourTimes.Count];
            }

            for (int i = 0; i < didRushHour.Length; i++)
            {
                if (didRushHour[i] == false)
                {
                    if (ClockManager.Instance.NormalizedClockTime * 24f >= RushHourTimes[i])
                    {
                        didRushHour[i] = true;
                        return true;
                    }
                    return false;
                }
            }

            return false;
        }

        public void ResetDidRushHours()
        {
            didRushHour = null;
        }

        public float GetNewDeltaTime()
        {
            return nextDeltaTimeByHour.Evaluate(ClockManager.Instance.NormalizedClockTime * 24);
        }

        /// <summary>
        /// Builds one (customer name, option) pair per option across all customers, so a customer
        /// with several options appears several times. The list is built only once, so later edits
        /// to availableCustomers are not picked up.
        /// </summary>
        private void InitializeAvailableOptions()
        {
            _allAvailableOptions = new List<KeyValuePair<string, CustomerSelectionOption>>();
            for (int customer = 0; customer < availableCustomers.Count; customer++)
            {
                List<CustomerSelectionOption> options = availableCustomers[customer].customerSelectionSettings.customerSelectionOptions;
                for (int option = 0; option < options.Count; option++)
                {
                    _allAvailableOptions.Add(new KeyValuePair<string, CustomerSelectionOption>(availableCustomers[customer].customerName, options[option]));
                }
            }

            // Sort by priority (descending)
            _allAvailableOptions.Sort((kvp1, kvp2) => kvp2.Value.priority - kvp1.Value.priority);
        }

        public void ClearCustomersThatVisitedToday()
        {
            _customersThatVisitedToday.Clear();
        }

        public bool SelectCustomerPrefabAddress(out string customerAddress)
        {
            // Initialize available options if needed (only once)
            if (_allAvailableOptions == null)
                InitializeAvailableOptions();

            var clockManager = ClockManager.Instance;

            // Reset daily tracking if day changed
            if (_currentDayCount != clockManager.dayCount)
            {
                _currentDayCount = clockManager.dayCount;
                _customersThatVisitedToday.Clear();
            }

            // Find highest priority among VALID options only
            List<KeyValuePair<string, CustomerSelectionOption>> candidates = new List<KeyValuePair<string, CustomerSelectionOption>>();
            int maxPriority = int.MinValue;
            // First pass: find max priority with valid customers
            for (int i = 0; i < _allAvailableOptions.Count; i++)
            {
                var customerName = _allAvailableOptions[i].Key;
                if (_customersThatVisitedToday.Contains(customerName))
                    continue;

                if (_allAvailableOptions[i].Value.priority < maxPriority)
                    continue;

                if (!_allAvailableOptions[i].Value.IsValid(clockManager.DayOfWeek, clockManager.GetTotalMinutes()))
                    continue;

                maxPriority = _allAvailableOptions[i].Value.priority;
                candidates.Add(_allAvailableOptions[i]);
            }

            // Remove lower priority candidates
            candidates.RemoveAll(kvp => kvp.Value.priority < maxPriority);
            if (candidates.Count == 0)
            {
                customerAddress = null;
                return false;
            }

            // Weighted pick among the remaining candidates. A customer with several matching
            // options gets each one's weight counted, which raises their odds.
            var selectedCustomer = candidates.RandomElementByWeight(kvp => kvp.Value.weight, new System.Random((int)(GetInstanceID() ^ DateTime.Now.Ticks))).Key;
            // The customer name becomes part of the Addressables key, so it must match a prefab
            // address under this path.
            customerAddress = "NPCs/Customers/" + selectedCustomer;
            return true;
        }

        public Customer SpawnSpecialCustomer(string customerPrefabAddress, Vector3 position, bool withCustomList = false, int customerIndex = 0)
        {
            var asyncOp = Addressables.InstantiateAsync(customerPrefabAddress, position, Quaternion.identity, null, true);

            // Setup runs when the instantiation completes: face up, enable, fill the shopping
            // list, then count the visit.
            asyncOp.Completed += handle => 
            {
                var customerEnabler = handle.Result.GetComponent<CustomerEnabler>();
                customerEnabler.gfx.FacingDirection = Vector2.up;
                customerEnabler.Enable();

                if (withCustomList)
                    customerEnabler.customer.CustomShoppingList(customerIndex);
                else
                    customerEnabler.customer.PopulateShoppingList();

                IncreaseCustomerVisitedShopCount(customerEnabler.npc.NpcSettings.npcName);
                // Exclusion in selection matches on the entry's customerName, so a customer is
                // only excluded for the day when its NpcSettings.npcName is the same string.
                _customersThatVisitedToday.Add(customerEnabler.npc.NpcSettings.npcName);
            };

            // Blocks until the instance exists so a Customer can be returned synchronously.
            var waitFor = asyncOp.WaitForCompletion();
            return waitFor.GetComponent<CustomerEnabler>().customer;
        }

        /// <summary>
        /// Keeps a per-NPC visit count under the prefix plus name, and a running total. A missing
        /// key starts at 1 and later visits add 1 to the stored int.
        /// </summary>
        private static void IncreaseCustomerVisitedShopCount(string npcName)
        {
            string key = CustomerVisitedShopCountBlackboardPrefix + npcName;
            var blackboard = GlobalDataManager.Instance.Blackboard;

            if (blackboard.ContainsKey(key))
            {
                blackboard.SetValue(key, (int)blackboard.GetValue(key) + 1);
            }
            else
            {
                blackboard.SetValue(key, 1);
            }

            // Total visited customers
            string totalKey = "TotalVisitedCustomers";
            if (blackboard.ContainsKey(totalKey))
            {
                blackboard.SetValue(totalKey, (int)blackboard.GetValue(totalKey) + 1);
            }
            else
            {
                blackboard.SetValue(totalKey, 1);
            }
        }

        #endregion
    }
}
