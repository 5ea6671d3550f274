/*
 * Grid objects that the player can pick up, plus static helpers that spawn them into free cells.
 * On enable a placeable adds itself to a scene collection and force-places itself in the World
 * grid; on disable it leaves both, and skips the grid when World no longer exists. Pickup runs
 * through the IPickable members that subclasses implement and ends in FinalizePickup, which turns
 * the object into an item stack, stores it and destroys the object. The crate and barrel helpers
 * load a prefab through Addressables and keep only the area positions that World.CanPlace accepts
 * for that prefab's size. They pick one position, spawn through SpawnPlaceable and release the
 * load handle on every return path.
 */
using System.Collections.Generic;
using System.Linq;
using Bhik95.Grids;
using Cinemachine;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Components;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Tilemaps;
using YarnSpinner;
using Random = System.Random;

namespace Quatabex.Core
{
    /// <summary>
    /// A gridable that can also be picked up. Use for crates, stands, and other carryable placeables.
    /// </summary>
    public abstract class Placeable : Gridable, IPickable, IComponent
    {
        /// <summary>
        /// The hash is computed once, so SpawnFeedback can set the trigger without a string lookup
        /// on each call.
        /// </summary>
        private static readonly int AnimPropPlaced = Animator.StringToHash("Placed");
        [Header("Settings")]
        [SerializeField] private string placeableId;
        [ExposedScriptableObject] 
        [SerializeField] private PlaceableItem placeableItem;

        [Header("Game Events")]
        [SerializeField] private PlaceableGameEvent placeablePickupStartedEvent;
        [SerializeField] private PlaceableGameEvent placeableBeforePickupEvent;
        [SerializeField] private GameEvent placeablePickedUpEvent;
        
        [Header("Audio")]
        [SerializeField] private EventReference placedSoundER;
        
        [Header("Asset References")]
        [SerializeField] private PlaceableCollection placeablesInSceneCollection;

        [Header("References")]
        public Animator animator;
        
        public PlaceableItem PlaceableItem => placeableItem;
        public string PlaceableId => placeableId;
        
        /// <summary>
        /// Marks a placeable standing in the truck delivery area. FinalizePickup uses it to
        /// decrement that area's count.
        /// </summary>
        public bool inTruck = false;
        // --- IPickable ---
        public abstract bool CanBePicked(ItemStack selectedItemStack, Vector2 worldPosition);
        public abstract float PickUpDuration(ItemStack selectedItemStack, Vector2 worldPosition);
        public abstract void OnPickUpCompleted(ItemStack selectedItemStack, Vector2 worldPosition);
        public abstract void OnPickUpCanceled(ItemStack selectedItemStack, Vector2 worldPosition);
        public abstract void ApplyItemMeta(ItemMeta itemMeta);
        protected abstract ItemStack GetDroppedItemStack();

        /// <summary>
        /// Registration runs on every enable, so a placeable that is re-enabled reappears in both
        /// the collection and the grid.
        /// </summary>
        private void OnEnable()
        {
            placeablesInSceneCollection.Add(this);
            SingletonFindableMonobehavior<World>.Instance.Place(this, force:true);
        }
        private void OnDisable()
        {
            placeablesInSceneCollection.Remove(this);
            // World may already be destroyed during scene teardown. Unity's null check on the
            // instance then skips the grid removal.
            if (SingletonFindableMonobehavior<World>.Instance)
            {
                SingletonFindableMonobehavior<World>.Instance.RemoveGridable(this, forceRemove:true);
            }
        }

        private void Start()
        {
            if (!placeableItem)
            {
                Debug.LogError($"[PlaceableBehavior: {gameObject}]: No placeable item has been set.");
            }
        }

        /// <summary>
        /// The base version always accepts the pickup; overrides may return false.
        /// </summary>
        public virtual bool OnPickUpStarted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            placeablePickupStartedEvent.Raise(this);
            return true;
        }

        /// <summary>
        /// Raises the same started event as a pickup, so listeners of that event get both cases.
        /// </summary>
        public virtual void OnDeconstructStarted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            placeablePickupStartedEvent.Raise(this);
        }


        public virtual void SpawnFeedback()
        {
            SingletonFindableMonobehavior<GamepadManager>.Instance.Vibrate(2, 0.2f);
            animator.SetTrigger(AnimPropPlaced);
            RuntimeManager.PlayOneShot(placedSoundER);
        }
        protected void FinalizePickup(IInventory targetInventory)
        {
            // Produce the item stack to return to inventory
            var droppedStack = GetDroppedItemStack();
            // The truck count drops only when the pickup will actually remove the object, that is
            // when no stack is produced or the inventory has room. For example, a non-null stack
            // and a full inventory leave the crate in the truck and the count unchanged.
            if (inTruck && (droppedStack == null || targetInventory.CanAdd(droppedStack)))
            {
                SingletonFindableMonobehavior<TruckDeliveryManager>.Instance.deliveryArea.placablesInArea--;
            }
            if (droppedStack != null)
            {
                // With a full inventory nothing happens here and the placeable stays where it is.
                if (targetInventory.CanAdd(droppedStack))
                {
                    SingletonFindableMonobehavior<GamepadManager>.Instance.Vibrate(2, 0.2f);
                    // Raised before the stack is added and the object removed, so listeners still
                    // find the placeable in the world.
                    placeableBeforePickupEvent.Raise(this);
                    targetInventory.Add(droppedStack, PlayerInventoryHolder.selectedSlot);
                    SingletonFindableMonobehavior<World>.Instance.RemoveGridable(this, forceRemove:true);
                    // Unity defers Destroy to the end of the frame, so the event below is raised
                    // while this object still exists.
                    Destroy(gameObject);
                    placeablePickedUpEvent.Raise();
                }
            }
            else // droppedStack == null means the player is picking up a storage crate.
            {
                // With no stack, nothing goes to the inventory and neither pickup event is raised.
                // The object only leaves the grid and is destroyed.
                SingletonFindableMonobehavior<GamepadManager>.Instance.Vibrate(2, 0.2f);
                SingletonFindableMonobehavior<World>.Instance.RemoveGridable(this, forceRemove:true);
                Destroy(gameObject);
            }
        }
    }
    
    public static class PlaceableUtils
    {
        public static readonly string CratePrefabAddress = "Placeables/Crate";
        public static readonly string CrateCoolerPrefabAddress = "Placeables/Cooler-Box";
        public enum CrateType { Default, Cooled }

        public static Placeable SpawnPlaceable(
            Placeable placeablePrefab,
            string placeablePrefabAddress,
            ItemMeta itemMeta,
            Vector2 worldPosition,
            PlaceableGameEvent placeablePlacedEvent,
            PersistenceSystem persistenceSystem,
            bool ignoreAreaType = false,
            bool ignorePlayerDistance = false,
            bool spawnFeedback = true)
        {
            // Searches every NamedArea in the scene and uses the first one whose bounds contain
            // the requested position.
            var placedAreas = Object.FindObjectsOfType<NamedArea>();
            var area = placedAreas.FirstOrDefault(a => a.Contains(worldPosition));
    
            if (area == null)
            {
                Debug.LogWarning($"No NamedArea found that contains position {worldPosition}, using original position directly.");
                // Outside any named area the requested position is used as is, with no CanPlace
                // check.
                return SpawnAtPosition(placeablePrefab, placeablePrefabAddress, itemMeta, worldPosition, placeablePlacedEvent, persistenceSystem, spawnFeedback);
            }
    
            // Get valid spawn points
            var validSpawnPositions = area.GetWorldPositions()
                .Where(pos => SingletonFindableMonobehavior<World>.Instance.CanPlace(placeablePrefab, placeablePrefab.CenterWorldPos2Pivot(pos, SingletonFindableMonobehavior<World>.Instance.CoordinateConverter), sendErrorMessages:true) == PlaceableResult.CanPlace)
                .ToArray();
    
            if (validSpawnPositions.Length == 0)
            {
                Debug.LogWarning("No valid spawn positions found. Trying original position.");
                return SpawnAtPosition(placeablePrefab, placeablePrefabAddress, itemMeta, worldPosition, placeablePlacedEvent, persistenceSystem, spawnFeedback);
            }
    
            // The requested position wins if it is itself valid; otherwise the first valid
            // position in the area's order is used. Example: requested (2,3) is not valid and the
            // valid list is [(4,3),(5,3)], so (4,3) is chosen.
            var selectedPosition = validSpawnPositions.Any(pos => pos == worldPosition) ? worldPosition : validSpawnPositions[0];
            return SpawnAtPosition(placeablePrefab, placeablePrefabAddress, itemMeta, selectedPosition, placeablePlacedEvent, persistenceSystem, spawnFeedback);
        }

        /// <summary>
        /// The round trip from center to pivot and back to center snaps the requested position onto
        /// the cells for the object's size. Example: for a 2x1 object with cell size 1, an offset
        /// of (0.5,0) is subtracted before the grid conversion and added back after it, so the
        /// object sits centered over its two cells.
        /// </summary>
        private static Placeable SpawnAtPosition(
            Placeable placeablePrefab,
            string placeablePrefabAddress,
            ItemMeta itemMeta,
            Vector2 worldPosition,
            PlaceableGameEvent placeablePlacedEvent,
            PersistenceSystem persistenceSystem, 
            bool spawnFeedback)
        {
            // Convert world position to grid position first
            Vector2Int selectedGridPosition = placeablePrefab.CenterWorldPos2Pivot(worldPosition, SingletonFindableMonobehavior<World>.Instance.CoordinateConverter);
    
            // Instantiate at the CENTER of the grid cell, not the corner
            var instance = persistenceSystem.InstantiateAsync(
                    placeablePrefabAddress,
                    (Vector3)placeablePrefab.Pivot2CenterWorldPos(selectedGridPosition, SingletonFindableMonobehavior<World>.Instance.CoordinateConverter),
                    Quaternion.identity)
                .WaitForCompletion().GetComponent<Placeable>();
            
            // Meta is applied before the feedback and the placed event, so listeners receive an
            // already configured instance.
            instance.ApplyItemMeta(itemMeta);
            if(spawnFeedback)instance.SpawnFeedback();
            placeablePlacedEvent.Raise(instance);
            
            return instance;
        }
        
        public static Placeable SpawnCrates(Item item, int quantity, IArea area, ItemTag cooledTag, PlaceableGameEvent placeablePlacedEvent, PersistenceSystem persistenceSystem, bool spawnFeedback = true, bool randomize = false)
        {
            // Items carrying the cooled tag get the cooler crate prefab instead of the default
            // one.
            string crateAddress = item.ItemTags.Contains(cooledTag) ? CrateCoolerPrefabAddress : CratePrefabAddress;
            AsyncOperationHandle<GameObject> asyncOp = Addressables.LoadAssetAsync<GameObject>(crateAddress);
            // The prefab is loaded synchronously here so its size can be used in the CanPlace
            // checks. The handle is released on both return paths.
            var cratePrefab = asyncOp.WaitForCompletion().GetComponent<Placeable>();

            var validSpawnPositions = area.GetWorldPositions()
                    .Where(worldPos =>
                        SingletonFindableMonobehavior<World>.Instance
                            .CanPlace(cratePrefab, cratePrefab.CenterWorldPos2Pivot(worldPos,
                                SingletonFindableMonobehavior<World>.Instance.CoordinateConverter), sendErrorMessages:true) ==
                        PlaceableResult.CanPlace)
                    .ToArray();
            if (validSpawnPositions.Length == 0)
            {
                Debug.LogError("Could not find a suitable position to spawn a crate");
                Addressables.Release(asyncOp);
                return null;
            }

            // A truck delivery area keeps a count of its placeables. The inTruck flag is set on
            // the loaded prefab for the duration of the spawn and cleared right after it.
            if (area is TruckDeliveryArea truckArea)
            {
                truckArea.placablesInArea++;
                cratePrefab.inTruck = true;
            }
            Vector2 selectedPosition;
            if (randomize)
            {
                // Each call seeds a fresh Random from a new Guid's hash.
                selectedPosition = validSpawnPositions.RandomElement(new System.Random(System.Guid.NewGuid().GetHashCode()));
            }
            else
            {
                selectedPosition = validSpawnPositions[0];
            }
            var itemMeta = new CrateItemMeta()
            {
                ItemStack = new ItemStack(item, quantity)
            };
            // The chosen position still passes through SpawnPlaceable, which can move it to
            // another valid position of any NamedArea that contains it.
            var crate = SpawnPlaceable(cratePrefab, crateAddress, itemMeta, selectedPosition, placeablePlacedEvent, persistenceSystem, spawnFeedback:spawnFeedback, ignoreAreaType:true, ignorePlayerDistance:true);
            cratePrefab.inTruck = false;
            ((CratePlaceable)crate).isLocked = true;
            Addressables.Release(asyncOp);
            return crate;
        }

        public static void SpawnEmptyCrate(CrateType crateType, IArea area, PlaceableGameEvent placeablePlacedEvent,
            PersistenceSystem persistenceSystem, bool spawnFeedback = true)
        {
            string crateAddress = crateType == CrateType.Cooled ? CrateCoolerPrefabAddress : CratePrefabAddress;
            AsyncOperationHandle<GameObject> emptyCrateOp = Addressables.LoadAssetAsync<GameObject>(crateAddress);
            var cratePrefab = emptyCrateOp.WaitForCompletion().GetComponent<Placeable>();

            var validSpawnPositions = area.GetWorldPositions()
                    .Where(worldPos =>
                        SingletonFindableMonobehavior<World>.Instance
                            .CanPlace(cratePrefab, cratePrefab.CenterWorldPos2Pivot(worldPos,
                                SingletonFindableMonobehavior<World>.Instance.CoordinateConverter), sendErrorMessages:true) ==
                        PlaceableResult.CanPlace)
                    .ToArray();
            if (validSpawnPositions.Length == 0)
            {
                Debug.LogError("Could not find a suitable position to spawn a crate");
                Addressables.Release(emptyCrateOp);
                return;
            }

            // Unlike SpawnCrates, empty crates always take a random valid position.
            var selectedPosition = validSpawnPositions.RandomElement(new System.Random(System.Guid.NewGuid().GetHashCode()));
            // The meta carries no ItemStack, so the crate spawns empty.
            var itemMeta = new CrateItemMeta();
            SpawnPlaceable(cratePrefab, crateAddress, itemMeta, selectedPosition, placeablePlacedEvent, persistenceSystem, spawnFeedback:spawnFeedback, ignoreAreaType:true, ignorePlayerDistance:true);
            Addressables.Release(emptyCrateOp);
        }

        public static Placeable SpawnBarrel(IArea area, string barrelPrefabAddress, PlaceableGameEvent placeablePlacedEvent, PersistenceSystem persistenceSystem)
        {
            AsyncOperationHandle<GameObject> barrelOp = Addressables.LoadAssetAsync<GameObject>(barrelPrefabAddress);
            var barrelPrefab = barrelOp.WaitForCompletion().GetComponent<Placeable>();
            var validSpawnPositions = area.GetWorldPositions()
                .Where(worldPos =>
                    SingletonFindableMonobehavior<World>.Instance
                        .CanPlace(barrelPrefab, barrelPrefab.CenterWorldPos2Pivot(worldPos,
                            SingletonFindableMonobehavior<World>.Instance.CoordinateConverter), sendErrorMessages:true) ==
                    PlaceableResult.CanPlace)
                .ToArray();
            if (validSpawnPositions.Length == 0)
            {
                Debug.LogError("Could not find a suitable position to spawn a barrel");
                Addressables.Release(barrelOp);
                return null;
            }

            // Barrels always take the first valid position, with no meta and no spawn feedback.
            var selectedPosition = validSpawnPositions[0];
            var barrel = SpawnPlaceable(barrelPrefab, barrelPrefabAddress, null, selectedPosition,
                placeablePlacedEvent: placeablePlacedEvent, persistenceSystem: persistenceSystem,
                ignoreAreaType: true, ignorePlayerDistance: true,
                spawnFeedback: false);
            Addressables.Release(barrelOp);
            return barrel;
        }
    }
}
