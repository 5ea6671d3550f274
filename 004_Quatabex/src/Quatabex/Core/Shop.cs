/*
 * Runs the shop's Closed, Open and IsClosing cycle once per frame, through a shared
 * ShopStatusVariable that other components listen to. Opening comes from RequestStatusChange,
 * which raises a request event first, or automatically from the closed state. The closing time
 * comes from ShopSettings for the ClockManager's current day and time. While open,
 * CustomerSpawnTimer counts down, and each time it elapses a customer is spawned at the exit door
 * and a new randomized delay is set. Near closing time the shop switches to IsClosing, then closes
 * once no customers remain or the time is reached. The class also keeps the item-id-to-crate map
 * that Shelf fills, and picks queue areas for customers.
 */
#nullable enable
using System;
using System.Collections.Generic;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    public class Shop : SingletonFindableMonobehavior<Shop>
    {
    
        /// <summary>
        /// Chooses which min/max delay pair from customerSpawnSettings sets the next spawn delay.
        /// </summary>
        public enum SpawnRateType
        {
            Normal,
            Fast,
            Slow
        } 
        
        [Header("Settings")]
        public float spawnTimeScale = 1f;
        [SerializeField]
        private bool openAutomatically;        
        /// <summary>
        /// When set, a closed shop opens on its next frame with no closing time, and it never moves
        /// to IsClosing.
        /// </summary>
        [SerializeField]
        private bool alwaysOpen;        
        [ExposedScriptableObject]
        public ShopSettings shopSettings;
        [ExposedScriptableObject]
        public CustomerSpawnSettings customerSpawnSettings;
        /// <summary>
        /// Blocks a spawn when the timer has elapsed, without resetting the timer.
        /// </summary>
        public bool StopCustomerSpawning = false;

        [Header("Audio")] 
        [SerializeField] 
        private StudioEventEmitter speakerAnnouncementFmodEvent;
        [SerializeField] 
        private StudioEventEmitter shopClosingFmodEvent;

        [Header("Asset References")]
        [SerializeField] 
        private CustomerCollection customersInSceneCollection;
        [SerializeField] 
        private ShopStatusVariable shopStatusVar;
        [SerializeField] 
        private ShopStatusGameEvent shopStatusChangeRequestedGameEvent;
        public GameEvent customerLeftNoPatience;
        public PlaceableGameEvent placeableEvent;

        [SerializeField]
        private LocalizedString openForBusinessRef;
        [SerializeField]
        private LocalizedString openForBusinessBodyRef;
        [SerializeField]
        private LocalizedString shopIsAboutToCloseRef;
        [SerializeField]
        private LocalizedString shopIsAboutToCloseBodyRef;
        [SerializeField]
        private LocalizedString ClosedRef;
        [SerializeField]
        private LocalizedString ClosedBodyRef;

        [SerializeField]
        private SignShopOpener signShopOpener;

        [Header("Scene References")]
        [SerializeField] 
        private GameObject exitDoorTarget;
        [SerializeField] 
        private DoorAnimation doorAnimation;
        [SerializeField] 
        private List<QueueArea> queueAreas;

        [SerializeField] 
        private float doorOpenCloseDelay = 1f;

        /// <summary>
        /// Clock time, in total minutes, by which the open shop must close. It is -1 while closed
        /// or when alwaysOpen is set.
        /// </summary>
        private int _currentClosingTimeTotalMinutes = -1;

        public ShopStatus ShopStatus => shopStatusVar.Value;
        
        public float wareModifierChache;
        /// <summary>
        /// Counted down by frame time in Update and held at 0.
        /// </summary>
        public float basementTimer;

        /// <summary>
        /// Incremented on every call to the public SpawnCustomerInShop, even if no instance comes
        /// back. Nothing here decreases it.
        /// </summary>
        public int CurrentAmount { get; set; } = 0;

        public Timer CustomerSpawnTimer { get; set; }
        public SpawnRateType spawnRateType;

        /// <summary>
        /// Keys are set once in Awake. AddCrateToDictionary ignores ids that are not keys and
        /// shelves already listed for that id.
        /// </summary>
        public Dictionary<string, List<Shelf>> crateDictionary = new Dictionary<string, List<Shelf>>();
        
        public void AddCrateToDictionary(Shelf shelf, string itemId)
        {
            if(crateDictionary.ContainsKey(itemId)) {
                if(crateDictionary[itemId].Contains(shelf)) {
                    return;
                }
                crateDictionary[itemId].Add(shelf);
            }
        }
        
        public void RemoveCrateFromDictionary(Shelf shelf, string itemId)
        {
            if(crateDictionary.ContainsKey(itemId)) {
                crateDictionary[itemId].Remove(shelf);
            }
        }

        /// <summary>
        /// The status starts as Closed whatever value the shared variable held before. The first
        /// spawn delay is drawn between the x and y of firstCustomerSpawnDelayRange.
        /// </summary>
        protected override void Awake() {
            base.Awake();
            
            // fill crate dictionary with all item ids
            foreach (var itemId in ItemDatabase.Instance.ItemIds)
            {
                if(itemId.Contains("item_"))
                    crateDictionary.Add(itemId, new List<Shelf>());
            }
            
            shopStatusVar.Value = ShopStatus.Closed;
            CustomerSpawnTimer = new Timer(UnityEngine.Random.Range(customerSpawnSettings.firstCustomerSpawnDelayRange.x, customerSpawnSettings.firstCustomerSpawnDelayRange.y));
            CustomerDatabase.LoadDatabase(false);
        }

        private void Start()
        {
            placeableEvent.Raise();
        }

        /// <summary>
        /// Resets the shared status, so listeners do not keep seeing an Open shop after this one is
        /// gone.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            shopStatusVar.Value = ShopStatus.Closed;
        }

        private void Update()
        {
            if(basementTimer > 0f)
            {
                basementTimer -= Time.deltaTime;
                if (basementTimer < 0f)
                    basementTimer = 0f;
            }
            // An unknown status throws, on every frame it persists.
            switch (shopStatusVar.Value)
            {
                case ShopStatus.Open:
                    UpdateOpenShop();
                    break;
                case ShopStatus.Closed:
                    UpdateClosedShop();
                    break;
                case ShopStatus.IsClosing:
                    UpdateClosingShop();
                    break;
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Example: with a closing time of 1080 minutes and aboutToCloseNotificationMinutes of 30,
        /// at 1000 the test 1000 &gt;= 1050 fails, so maxOpeningDurationMinutes is 80 and the
        /// result is ShopSettings' answer. At 1060 it returns false with -1. A shop that is not
        /// closed also gets false and -1.
        /// </summary>
        public bool CanBeOpened(out int maxOpeningDurationMinutes)
        {
            if (shopStatusVar.Value != ShopStatus.Closed) {
                maxOpeningDurationMinutes = -1;
                return false;
            }

            var canBeOpen = shopSettings.CanBeOpen(
                ClockManager.Instance.DayOfWeek,
                ClockManager.Instance.GetClockHours(),
                ClockManager.Instance.GetClockMinutes(), out var closingTimeMinutes
            );

            if (ClockManager.Instance.GetTotalMinutes() >= closingTimeMinutes - shopSettings.aboutToCloseNotificationMinutes) {
                maxOpeningDurationMinutes = -1;
                return false;
            }
            
            maxOpeningDurationMinutes = closingTimeMinutes - ClockManager.Instance.GetTotalMinutes();
            return canBeOpen;
        }
        
        public bool BeforeOpenTime() {
            if (shopStatusVar.Value != ShopStatus.Closed) {
                return false;
            }

            return shopSettings.BeforeOpenTime(
                ClockManager.Instance.DayOfWeek,
                ClockManager.Instance.GetClockHours(),
                ClockManager.Instance.GetClockMinutes()
            );
        }

        /// <summary>
        /// The flag is set before the event is raised and checked after it. A CancelLastRequest
        /// call in between, for example from a handler of that event, stops the change, and the
        /// method returns false. Closed, or any status other than Open and IsClosing, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public bool RequestStatusChange(ShopStatus status)
        {
            _requestedShopStatusChange = true;
            shopStatusChangeRequestedGameEvent.Raise(status);
            bool success = false;
            if (_requestedShopStatusChange)
            {
                _requestedShopStatusChange = false;
                success = status switch
                {
                    ShopStatus.Open => TryOpen(),
                    ShopStatus.IsClosing => TryStartClosing(),
                    _ => throw new ArgumentOutOfRangeException(nameof(status), status, null)
                };
            }

            return success;
        }
        
        /// <summary>
        /// Returns whether a pending request was actually cancelled.
        /// </summary>
        public bool CancelLastRequest() {
            if (!_requestedShopStatusChange) return false;
            _requestedShopStatusChange = false;
            return true;
        }

        private bool TryOpen()
        {
            if (shopStatusVar.Value != ShopStatus.Closed)
            {
                Debug.LogError("Can't open a non-closed shop :/");
                return false;
            }

            // Only CanBeOpen's closing time is used here; its boolean result is ignored. So an
            // explicit open request goes ahead even when the settings say the shop can't be open.
            if (!alwaysOpen)
            {
                shopSettings.CanBeOpen(
                    ClockManager.Instance.DayOfWeek,
                    ClockManager.Instance.GetClockHours(),
                    ClockManager.Instance.GetClockMinutes(),
                    out var closingTimeMinutes);
                _currentClosingTimeTotalMinutes = closingTimeMinutes;
            }
            else {
                _currentClosingTimeTotalMinutes = -1;
            }
            
            shopStatusVar.Value = ShopStatus.Open;
            ClockManager.Instance.SetTimeMultiplier(ClockManager.ClockMultiplierType.Open);
            Messages.PostMessage(openForBusinessRef.GetLocalizedString(), openForBusinessBodyRef.GetLocalizedString(), 8);
            speakerAnnouncementFmodEvent.Play();
            signShopOpener.FlipSignToOpen(true);
            // Clears the record of customers who visited today, on each opening.
            customerSpawnSettings.ClearCustomersThatVisitedToday();
            return true;
        }

        private bool TryStartClosing()
        {
            return false;
        }

        private void UpdateOpenShop()
        {
            // Outside GameState.Game, nothing in the open state advances, including the spawn
            // countdown and the closing check.
            if(GameStateManager.GameState != GameState.Game)
                return;

            if (customerSpawnSettings.spawnCustomers && customersInSceneCollection.Count < customerSpawnSettings.GetMaxCustomersAtATimeNow())
            {

                // During a rush the timer is completed at once, so the wait is skipped while the
                // shop has room for more customers.
                if (customerSpawnSettings.IsRush())
                    CustomerSpawnTimer.Complete();


                //Spawn customers
                if (CustomerSpawnTimer.HasElapsed() && !StopCustomerSpawning)
                {
                    SpawnCustomerInShop();
                    // Example: a Normal draw of 10, with intro curve 1 and poster modifier 0.1,
                    // gives 1. That is raised to the floor of 2, then the delay modifier 0.5 gives
                    // 1. The floor applies before that last multiplier, so the final delay can be
                    // under 2.
                    float newSpawnTimeToSet = 0;
                    if (spawnRateType == SpawnRateType.Slow)
                    {
                        newSpawnTimeToSet = UnityEngine.Random.Range(customerSpawnSettings.minDelaySlow, customerSpawnSettings.maxDelaySlow);
                    }
                    else if (spawnRateType == SpawnRateType.Normal)
                    {
                        newSpawnTimeToSet = UnityEngine.Random.Range(customerSpawnSettings.minDelay, customerSpawnSettings.maxDelay);
                    }
                    else if (spawnRateType == SpawnRateType.Fast)
                    {
                        newSpawnTimeToSet = UnityEngine.Random.Range(customerSpawnSettings.minDelayFast, customerSpawnSettings.maxDelayFast);
                    }


                    // Slow spawn if at start of game
                    if (!GlobalDataManager.Instance.startedFromMenu)
                    {
                        newSpawnTimeToSet *= customerSpawnSettings.GetIntroSpawnCurve();
                    }

                    newSpawnTimeToSet *= PosterManager.Instance.CustomerSpawnModifier();
                    newSpawnTimeToSet = Mathf.Max(newSpawnTimeToSet, 2);
                    newSpawnTimeToSet *= customerSpawnSettings.GetSpawnDelayModifer();

                    // The timer is replaced even if SelectCustomerPrefabAddress found no prefab
                    // and nothing spawned.
                    CustomerSpawnTimer = new Timer(newSpawnTimeToSet);
                }
            }

            // Entered once the clock reaches the notice window before closing; for example,
            // closing at 1080 with a 30-minute notice switches at 1050. The status then leaves
            // Open, so this runs once per opening.
            if (!alwaysOpen && ClockManager.Instance.GetTotalMinutes() >=
                _currentClosingTimeTotalMinutes - shopSettings.aboutToCloseNotificationMinutes)
            {
                shopStatusVar.Value = ShopStatus.IsClosing;
                ClockManager.Instance.SetTimeMultiplier(ClockManager.ClockMultiplierType.Afternoon);
                int hours = _currentClosingTimeTotalMinutes / 60;
                int minutes = _currentClosingTimeTotalMinutes % 60;
                Messages.PostMessage(shopIsAboutToCloseRef.GetLocalizedString(), shopIsAboutToCloseBodyRef.GetLocalizedString(), 8);
                speakerAnnouncementFmodEvent.Play();
            }

            // Ticks after any reset, so a freshly set timer already loses this frame's time. It
            // ticks whether or not there is room to spawn.
            CustomerSpawnTimer.Tick(Time.deltaTime * spawnTimeScale);
        }

        private void SpawnCustomerInShop()
        {
            if (customerSpawnSettings.SelectCustomerPrefabAddress(out var customerPrefabAddress))
            {
                SpawnCustomerInShop(customerPrefabAddress);
            }
        }

        /// <summary>
        /// The customer spawns at the exit door and faces along the door's up vector, and the door
        /// plays open-then-close. The returned instance can be null.
        /// </summary>
        public Customer SpawnCustomerInShop(string customerPrefabAddress, bool withCustomList = false, int customerIndex = 0)
        {
            CurrentAmount++;

            var instance = customerSpawnSettings.SpawnSpecialCustomer(customerPrefabAddress, exitDoorTarget.transform.position, withCustomList, customerIndex);

            if (instance && instance.HumanController != null)
            {
                instance.HumanController.humanCommonGfx.FacingDirection = exitDoorTarget.transform.up;
            }

            doorAnimation.OpenThenClose(doorOpenCloseDelay);

            return instance;
        }

        private void UpdateClosedShop()
        {
            // alwaysOpen ignores both openAutomatically and the clock.
            if (alwaysOpen)
            {
                TryOpen();
                return;
            }

            if (openAutomatically && CanBeOpened(out _))
            {
                TryOpen();
            }
        }

        private void UpdateClosingShop()
        {
            // Closing finishes as soon as no customers are in the scene, even before the closing
            // time. It also finishes when the closing time is reached with customers still inside.
            // Rush-hour tracking is reset for the next opening.
            if ((customersInSceneCollection.Count == 0) ||
                ClockManager.Instance.GetTotalMinutes() >= _currentClosingTimeTotalMinutes)
            {
                shopStatusVar.Value = ShopStatus.Closed;
                _currentClosingTimeTotalMinutes = -1;
                Messages.PostMessage(ClosedRef.GetLocalizedString(), ClosedBodyRef.GetLocalizedString(), 8);
                shopClosingFmodEvent.Play();
                signShopOpener.FlipSignToOpen(false);
                ClockManager.Instance.SetTimeMultiplier(ClockManager.ClockMultiplierType.Afternoon);
                customerSpawnSettings.ResetDidRushHours();
            }
        }

        private bool _requestedShopStatusChange;

        /// <summary>
        /// Picks the active queue whose last available slot number is lowest; on a tie, the earlier
        /// queue is kept. If no queue is active it still returns queueAreas[0], and an empty list
        /// throws.
        /// </summary>
        public QueueArea GetEmptiestQueueArea()
        {
            QueueArea queueArea = queueAreas[0];
            int previousQueueLastPosition = int.MaxValue;
            foreach (var possibleQueue in queueAreas)
            {
                if(possibleQueue.gameObject.activeInHierarchy)
                {

                    int lastQueueAvailableSlot = possibleQueue.GetLastAvailableSlot();
                    if (lastQueueAvailableSlot < previousQueueLastPosition)
                    {
                        queueArea = possibleQueue;
                        previousQueueLastPosition = lastQueueAvailableSlot;
                    }
                }
            }

            return queueArea;
        }
    }
}
