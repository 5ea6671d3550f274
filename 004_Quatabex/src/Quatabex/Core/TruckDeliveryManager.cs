/*
 * Runs the delivery truck at the shop's loading area. Once the clock passes a pending order's
 * time, it plays a six-second arrival sequence, opens the gate, fades the truck in and spawns the
 * order's crates into the delivery area. While an order is pending or the truck is arriving or
 * parked, Update locks the level exits. The truck leaves once the player is out of it and it is
 * empty or its time is up, unless 26 or more cells are occupied. Tutorial calls bypass Update and
 * summon the truck with preset orders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Bhik95.Grids;
using DG.Tweening;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering.Universal;
using static Quatabex.Utility.UtilityFunctions;

namespace Quatabex.Core
{
    /// <summary>
    /// This class manages the spawning of deliveries via truck.
    /// </summary>
    public class TruckDeliveryManager : SingletonFindableMonobehavior<TruckDeliveryManager>
    {
        /// <summary>
        /// Gives the spawn positions for crates and placeables, and the placablesInArea count that
        /// decides when the truck is empty.
        /// </summary>
        public TruckDeliveryArea deliveryArea;

        [Header("References")]
        [SerializeField]
        private ItemTag cooledTag;

        [SerializeField]
        private PlaceableGameEvent placeablePlacedEvent;

        [SerializeField]
        private PersistenceSystem persistenceSystem;

        [SerializeField]
        private Transform gateGFX;

        [SerializeField]
        private Animator GateAnimator;

        [SerializeField]
        private Collider2D gateCollider;

        [SerializeField]
        private SpriteRenderer hider;

        [SerializeField]
        private SpriteRenderer hiderGateTop;

        [SerializeField]
        private GameObject blockerGO;

        [SerializeField]
        private Color hiderColor;

        [SerializeField]
        private Light2D lights;

        [SerializeField]
        private Light2D light2;
        /// <summary>
        /// Captured in Start before the lights are zeroed, so arrival tweens back to the scene's
        /// authored brightness.
        /// </summary>
        private float lightStartIntensity;

        [SerializeField]
        private TruckClock truckClock;

        [SerializeField]
        private NPCInteraction guyNPCInteraction;

        [SerializeField]
        private CratesTutorial cratesTutorial;

        [SerializeField]
        private ShelvesTutorial shelvesTutorial;

        [SerializeField]
        private GameObject GuyIntroCutscene;

        [Header("Audio")]
        [SerializeField]
        EventReference doorDoorOpenFmodER;

        [SerializeField]
        EventReference truckStopFmodER;

        [SerializeField]
        StudioEventEmitter truckBackingEmitter;

        [SerializeField]
        EventReference truckDoorCloseFmodER;

        [SerializeField]
        EventReference truckStartEngineFmodER;

        /// <summary>
        /// Update toggles each exit's blockedByTruck flag and calls UpdateLocked only when that
        /// flag actually changes.
        /// </summary>
        public List<ShopLevelExit> LevelExits;

        private bool _truckIsHere = false;
        /// <summary>
        /// True during the arrival coroutine's delays; keeps Update from calling TruckArrive again
        /// for the same order.
        /// </summary>
        private bool _truckIsArriving = false;
        
        /// <summary>
        /// Set by TimesUp to let a parked truck leave with crates still inside; reset on both
        /// arrival and departure.
        /// </summary>
        private bool _timeIsUp = false;
        public bool tuturialWaitingForTruck = false;

        private bool _isTutorial = false;

        /// <summary>
        /// Pending order; null once its batches are spawned or when none is scheduled.
        /// </summary>
        private OrderManager.Order _order;
        /// <summary>
        /// Shifts each delivery position up one unit before its grid cell is looked up in
        /// NumberOfCratesInTruck.
        /// </summary>
        private Vector2 offset = new Vector2(0, 1.0f);

        public bool playerInTruck = false;
        //Can we send a delivery and add it to an order
        public bool deliveriesDisabled = false;

        public OrderManager.Order tutorialCratesOrder;
        public OrderManager.Order tutorialShelvesOrder;

        public bool inDeliveryTutorial = false;

        /// <summary>
        /// Refreshed as a side effect of every NumberOfCratesInTruck call.
        /// </summary>
        public int cratesInTruck = 0;

        private void Start()
        {
            // Must be read before the intensity is set to 0 below; in the other order zero would
            // be cached and arrival would leave the lights dark.
            lightStartIntensity = lights.intensity;
            hider.color = hiderColor;
            hiderGateTop.color = hiderColor;
            lights.intensity = 0;
            light2.intensity = 0;

            StartCoroutine(OpenIfTruckFull());
        }

        //Only runs on scene enter, checks if the truck is already full
        private IEnumerator OpenIfTruckFull()
        {
            //We have to wait a frame otherwise the delivery area still has the crates inside it.
            yield return null;
            // With 26 or more occupied cells the truck reopens through TruckArrive(null), which
            // opens the gate without spawning anything.
            if (NumberOfCratesInTruck() >= 26)
            {
                TruckArrive(null);
            }
        }

        private void Update()
        {
            // In tutorial mode Update does nothing, so tutorial arrivals neither lock exits nor
            // depart on their own.
            if (_isTutorial)
            {
                return;
            }

            DayOfWeek today = ClockManager.Instance.DayOfWeek;
            float time = ClockManager.Instance.ClockTime;

            //Store is not open and will never be open today
            if (deliveriesDisabled)
            {
                return;
            }
            
            // Fires once when the clock passes the order's time: an order with time 14.0 arrives
            // on the first frame where ClockTime exceeds 14.0. _truckIsArriving then blocks
            // repeats until the coroutine clears _order.
            if (_order != null && !_truckIsArriving && time > _order.time)
            {
                TruckArrive(_order);
            }

            //Durring deliveries lock doors
            if (_truckIsHere || _truckIsArriving || _order != null)
            {
                // Same condition as IsDeliveryInProgress, so exits stay locked from a pending
                // order until the truck has left.
                foreach (ShopLevelExit exit in LevelExits)
                {
                    if(exit.blockedByTruck == false)
                    {
                        exit.blockedByTruck = true;
                        exit.UpdateLocked();
                    }
                }
            }
            else
            {
                foreach (ShopLevelExit exit in LevelExits)
                {
                    if (exit.blockedByTruck == true)
                    {
                        exit.blockedByTruck = false;
                        exit.UpdateLocked();
                    }
                }
            }

            // Departure is only considered while the player is outside the truck, so it never
            // closes with them inside.
            if (_truckIsHere && playerInTruck == false)
            {
                if (IsTruckEmpty() || _timeIsUp)
                {
                    //stay open if a truck will roll around
                    if (NumberOfCratesInTruck() >= 26)
                    {
                        // A truck with 26 or more occupied cells stays open even when empty or
                        // time is up.
                        return;
                    }
                    TruckDepart();
                }
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        //Used when orders are saved in a save file and need to be preserved
        public void AddOrder(OrderManager.Order order)
        {
            // Only stores the order, replacing any already pending; the truck comes when Update
            // sees the clock pass its time.
            _order = order;
        }

        public bool HasOrder()
        {
            if (_order != null)
                return true;
            return false;
        }

        public OrderManager.Order GetOrder()
        {
            return _order;
        }

        /// <summary>
        /// Passing null opens the truck with nothing to spawn and no tutorial step completed.
        /// </summary>
        public void TruckArrive(OrderManager.Order order)
        {
            _order = order;
            _timeIsUp = false;
            _truckIsArriving = true;
            // The flags are set before the coroutine starts, so the next Update already treats a
            // delivery as in progress.
            StartCoroutine(TruckArriveCorutine());
        }

        private IEnumerator TruckArriveCorutine()
        {
            // Sound & vibration
            RuntimeManager.PlayOneShot(truckStopFmodER);
            // The three waits add up to six seconds before the truck counts as here.
            yield return new WaitForSeconds(0.5f);
            GamepadManager.Instance.Vibrate(0, 5, false);
            yield return new WaitForSeconds(1f);
            truckBackingEmitter.Play();
            yield return new WaitForSeconds(4.5f);

            tuturialWaitingForTruck = false;

            // Allow for pickup
            _truckIsHere = true;
            // Only from this point can Update consider departure, because the truck now counts as
            // here and no longer as arriving.
            _truckIsArriving = false;

            // Vibration :)
            GamepadManager.Instance.Vibrate(1, 0.75f, false);

            Guys.PostGuy("", OrderManager.Instance.crateCount);
            
            // Tutorial set up
            if (!_isTutorial)
            {
                ClockManager.Instance.GetClockHoursAndMinutes(out int hour, out int min);
                // Outside the tutorial the truck clock is started with 120; tutorial arrivals play
                // the intro cutscene instead.
                truckClock.StartClock(120);
            }
            else
            {
                GuyIntroCutscene.SetActive(true);
            }

            // Open doors & and make truck visible, enable collider for truck
            RuntimeManager.PlayOneShot(doorDoorOpenFmodER);
            GateAnimator.SetTrigger("Open");

            // The NPC becomes interactable only after the 0.75-second fade finishes, not when the
            // gate opens.
            hider.DOFade(0, 0.75f).SetEase(Ease.InOutSine).OnComplete(()=>
            {
                guyNPCInteraction.disabled = false;
            });
            hiderGateTop.DOFade(0, 0.75f).SetEase(Ease.InOutSine);
            // Both lights tween from their current intensity back to the value cached in Start
            // over the same 0.75 seconds.
            DOTween.To(() => lights.intensity, x => lights.intensity = x, lightStartIntensity, 0.75f).SetEase(Ease.InOutSine);
            DOTween.To(() => light2.intensity, x => light2.intensity = x, lightStartIntensity, 0.75f).SetEase(Ease.InOutSine);
            // Disabling the gate collider and the blocker lets the player walk into the truck.
            gateCollider.enabled = false;

            blockerGO.SetActive(false);

            // Spawn deliveries
            if (_order != null)
            {
                foreach (OrderManager.Batch batch in _order.Batches)
                {
                    // Oversized batches are only logged; the batch is still spawned in full, split
                    // into crates by SpawnDelivery.
                    if (batch.Quantity > OrderManager.maxQuantityPerWare)
                    {
                        Debug.Log("batch.Quantity = " + batch.Quantity + " in TruckArrive()");
                    }
                    SpawnDelivery(batch);
                }

                // Batches are cleared once spawned, so the same order object cannot spawn them
                // twice.
                _order.Batches.Clear();

                // Placeable batches are spawned only in tutorial deliveries; otherwise they are
                // neither spawned nor cleared.
                if (_isTutorial)
                {
                    foreach (OrderManager.PlaceableBatch placeableBatch in _order.PlaceableBatches)
                    {
                        SpawnPlaceableDelivery(placeableBatch);
                    }
                    _order.PlaceableBatches.Clear();
                }
                // Once the order is null, Update unlocks the exits as soon as the truck has also
                // left.
                _order = null;

                if (inDeliveryTutorial)
                {
                    Tutorial t = TutorialManager.Instance.GetTutorial("waitdelivery");
                    if (t != null)
                        t.CompleteTutorial();
                }
            }
        }


        public void TruckDepart()
        {
            // Clearing both flags lets Update's exit check unlock the exits on the next frame,
            // provided no new order is pending.
            _truckIsHere = false;
            _timeIsUp = false;
            // The NPC is disabled at once, while the fades below still run for 0.75 seconds.
            guyNPCInteraction.disabled = true;
            truckClock.HideClock();
            
            // Close doors & hide truck visible truck, reenable collider for truck
            GateAnimator.SetTrigger("Close");
            GamepadManager.Instance.Vibrate(1, 0.5f, false);
            hider.DOFade(1, 0.75f).SetEase(Ease.InOutSine);
            hiderGateTop.DOFade(1, 0.75f).SetEase(Ease.InOutSine);

            DOTween.To(() => lights.intensity, x => lights.intensity = x, 0, 0.75f).SetEase(Ease.InOutSine);
            DOTween.To(() => light2.intensity, x => light2.intensity = x, 0, 0.75f).SetEase(Ease.InOutSine);
            // Re-enabling the collider and blocker keeps the player out of the closed truck area.
            gateCollider.enabled = true;
            blockerGO.SetActive(true);
            
            // Completes the empty-truck tutorial step on every departure while inDeliveryTutorial
            // is set.
            if (inDeliveryTutorial)
            {
                Tutorial t = TutorialManager.Instance.GetTutorial("emptytruckdelivery");
                if (t != null)
                    t.CompleteTutorial();
            }

            //Drive off after a short delay
            StartCoroutine(TruckDepartCorutine());
        }

        private IEnumerator TruckDepartCorutine()
        {
            RuntimeManager.PlayOneShot(truckDoorCloseFmodER);
            // The engine start follows the door sound by 1.5 seconds.
            yield return new WaitForSeconds(1.5f);
            RuntimeManager.PlayOneShot(truckStartEngineFmodER);
        }

        private void SpawnDelivery(OrderManager.Batch delivery)
        {
            Debug.Log(String.Format("Spawn truck delivery: {0} x{1}", delivery.Item, delivery.Quantity));

            // Only commercial items are delivered, as crates; any other item only logs an error
            // and spawns nothing.
            if (delivery.Item is CommercialItem commercial) //Delivering a Crate based item
            {
                int totalQuantity = delivery.Quantity;

                while (totalQuantity > 0)
                {
                    // Splits the quantity into crates of at most crateSize: with crateSize 10, a
                    // quantity of 25 spawns crates of 10, 10 and 5. A quantity of 0 or less spawns
                    // none.
                    int spawnQuantity = Math.Min(OrderManager.crateSize, totalQuantity);
                    Placeable crateInstance = PlaceableUtils.SpawnCrates(commercial, spawnQuantity, this.deliveryArea, cooledTag, placeablePlacedEvent, persistenceSystem, false, false);
                    if (_isTutorial)
                    {
                        cratesTutorial.crates.Add(crateInstance);
                    }
                    totalQuantity -= spawnQuantity;

                    //Checks if the placeable is a closed crate, so it matches what the player normally sees and not the EntityItem finder
                    if (crateInstance.PlaceableItem.ItemTags != null)
                    {
                        bool crateClosed = false;
                        foreach (ItemTag itemTag in crateInstance.PlaceableItem.ItemTags) {
                            // A crate counts as closed if any of its item's tags is named
                            // ItemTag_Crate.
                            if (itemTag.name == "ItemTag_Crate") {
                                crateClosed = true;
                            }
                        }
                        if (crateClosed)
                        {
                            // Switches to the closed idle animation and hides the shelf's
                            // displayed item.
                            crateInstance.animator.SetTrigger("IdleClosed");
                            crateInstance.GetComponent<Shelf>().EntityItem.gameObject.SetActive(false);
                        }
                    }
                }

                //Remove the new item notification
                GlobalDataManager.Instance.NewItemsId.Remove(delivery.Item.StringId);
            }
            else
            {
                Debug.LogError("The item to deliver is not a Commercial or Placeable Item.");
            }

        }

        private void SpawnPlaceableDelivery(OrderManager.PlaceableBatch delivery)
        {
            Debug.Log(String.Format("Spawn truck placeable delivery: {0} x{1}", delivery.Item, delivery.Quantity));

            // Loads the prefab synchronously; WaitForCompletion blocks the frame until the asset
            // is ready.
            var placeableOp = Addressables.LoadAssetAsync<GameObject>(delivery.Item.PlaceablePrefabAddress);
            Placeable placeableAsset = placeableOp.WaitForCompletion().GetComponent<Placeable>();

            // One enumerator serves the whole quantity, so each placeable's search resumes where
            // the previous one stopped.
            IEnumerator<Vector2> placesEnumerator = deliveryArea.GetWorldPositions().GetEnumerator();
            for (int i = 0; i < delivery.Quantity; i++)
            {
                if (!placesEnumerator.MoveNext())
                {
                    Debug.LogError("Not enough space in delivery area. Delivery not fully completed.");
                    break;
                }
                Vector2 placePosition = placesEnumerator.Current;

                Vector2Int gridPosition = World.Instance.CoordinateConverter.WorldToGrid(placePosition);

                // Skips delivery positions whose grid cell is occluded.
                while ( World.Instance.RegionSystem.GetOcclusionValue(gridPosition) && placesEnumerator.MoveNext())
                {
                    placePosition = placesEnumerator.Current;
                    gridPosition = World.Instance.CoordinateConverter.WorldToGrid(placePosition);
                }
                // Needed because the while loop also ends when MoveNext fails, leaving an occluded
                // cell as the current position.
                if (World.Instance.RegionSystem.GetOcclusionValue(gridPosition))
                {
                    Debug.LogError("Not enough space in delivery area. Delivery not fully completed.");
                    break;
                }
                // Spawned from the already loaded asset; the handle is released only after the
                // loop.
                Placeable newPlaceable = PlaceableUtils.SpawnPlaceable(placeableAsset, delivery.Item.PlaceablePrefabAddress, null, placePosition, placeablePlacedEvent, persistenceSystem, true, true, true);

                if (_isTutorial)
                {
                    shelvesTutorial.shelves.Add(newPlaceable);
                }
            }
            // Release and Dispose also run after a break, since both errors leave the loop
            // normally.
            Addressables.Release(placeableOp);
            placesEnumerator.Dispose();
        }

        public int NumberOfCratesInTruck()
        {
            IEnumerable<Vector2> worldPositions = deliveryArea.GetWorldPositions();
            GridXZCoordinateConverter converter = World.Instance.CoordinateConverter;
            // Counts delivery positions whose grid cell is not free, each occupied cell counting
            // as one crate; the public field is reset first so it holds the latest count.
            cratesInTruck = 0;
            foreach (Vector2 worldPosition in worldPositions)
            {
                Vector2 pos = worldPosition + offset;
                // Each position is moved up by offset and back by half a cell before conversion:
                // with a cell size of (1,1), the point (3,2) is looked up at (2.5,2.5).
                Vector2Int gridPosition = converter.WorldToGrid(pos - converter.CellSize / 2, true);
                bool isFree = World.Instance.IsCellFree(gridPosition);

                if (!isFree)
                {
                    cratesInTruck++;
                }
            }
            return cratesInTruck;
        }

        public void TimesUp()
        {
            // Update then sends the parked truck away even with crates inside, unless 26 or more
            // cells are occupied.
            _timeIsUp= true;
        }

        private bool IsTruckEmpty()
        {
            // Uses the area's placablesInArea count rather than the grid occupancy that
            // NumberOfCratesInTruck checks.
            if (deliveryArea.placablesInArea == 0)
            {
                return true;
            }

            return false;
        }

        public bool IsTruckHere()
        {
            return _truckIsHere;
        }

        public bool IsTruckArriving()
        {
            return _truckIsArriving;
        }

        /// <summary>
        /// True from the moment an order is pending until the truck has departed.
        /// </summary>
        public bool IsDeliveryInProgress()
        {
            return HasOrder() || IsTruckHere() || IsTruckArriving();
        }

        //Tutorial methods
        public void TutorialCrates()
        {
            // _isTutorial is set first, so Update ignores this arrival and only TutorialEnd sends
            // the truck away.
            _isTutorial = true;
            // Cleared by the arrival coroutine once the six-second sequence ends.
            tuturialWaitingForTruck = true;
            TruckArrive(tutorialCratesOrder);
        }
        
        /// <summary>
        /// Like TutorialCrates but with the shelves order, whose placeable batches are spawned
        /// because _isTutorial is set.
        /// </summary>
        public void TutorialShelves()
        {
            _isTutorial = true;
            tuturialWaitingForTruck = true;
            TruckArrive(tutorialShelvesOrder);
        }

        public void TutorialEnd()
        {
            // Clearing the flag before TruckDepart hands arrivals, exit locking and departures
            // back to Update.
            _isTutorial = false;
            TruckDepart();
        }
    }
}
