/*
 * Turns an inventory item's use into a placeable on the grid at the pointer. It first checks the
 * world, the persistence system and the player's distance. It then loads the prefab synchronously
 * to compute a grid pivot and test placement, and instantiates through the persistence system at
 * that cell's center. On success the new placeable gets the stack's item meta, plays its spawn
 * feedback and is announced on the placed event, and one unit leaves the stack; refusals play the
 * fail sound.
 */
using FMODUnity;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Quatabex.Core
{
    /// <summary>
    /// An item that turns into a <see cref="Placeable"/> on the grid when used (shelves, boosters, crates...).
    /// </summary>
    [CreateAssetMenu(menuName = "Quatabex/Items/Placeable Item")]
    public class PlaceableItem : Item
    {
        public enum PlaceableItemType
        {
            shelf,
            booster,
            decoration
        }

        [Header("Placeable")]
        [SerializeField] private string placeablePrefabAddress;
        [SerializeField] private PlaceableItemType placeableType = PlaceableItemType.shelf;
        [SerializeField] private int price;
        [TextArea]
        [SerializeField] private string description;

        [Header("References")]
        [SerializeField] private PersistenceSystem persistenceSystem;
        [SerializeField] private PlaceableGameEvent placeablePlacedEvent;

        [Header("Audio")]
        [SerializeField] private EventReference failSoundER;

        public string PlaceablePrefabAddress => placeablePrefabAddress;
        public PlaceableItemType PlaceableType => placeableType;
        /// <summary>What it costs to buy one.</summary>
        public int Price => price;
        public string Description => description;

        /// <summary>Places one placeable on the grid cell under the pointer and takes it from the stack.</summary>
        public override void OnUse(ItemStack itemStack, Vector2 worldPosition)
        {
            // An empty stack is ignored silently, without the fail sound.
            if (itemStack == null || itemStack.Quantity == 0)
                return;

            World world = SingletonFindableMonobehavior<World>.Instance;
            if (!world || !persistenceSystem || !InteractionSystem.IsPlayerNearby(worldPosition))
            {
                Fail();
                return;
            }

            // WaitForCompletion blocks until the Addressables load ends, so the whole use finishes
            // within this call.
            GameObject prefabGo = Addressables.LoadAssetAsync<GameObject>(placeablePrefabAddress).WaitForCompletion();
            Placeable prefab = prefabGo ? prefabGo.GetComponent<Placeable>() : null;
            if (!prefab)
            {
                // A missing or non-placeable prefab is a setup error: it is logged and, unlike the
                // other refusals, plays no fail sound.
                Debug.LogError($"[{nameof(PlaceableItem)}: {StringId}]: No placeable prefab at address \"{placeablePrefabAddress}\".", this);
                return;
            }

            // The pointer position becomes a pivot cell and then that cell's center, so the
            // instance lands on the grid rather than at the raw pointer position.
            Vector2Int pivot = prefab.CenterWorldPos2Pivot(worldPosition, world.CoordinateConverter);
            if (world.CanPlace(prefab, pivot, sendErrorMessages: true) != PlaceableResult.CanPlace)
            {
                Fail();
                return;
            }

            Vector3 center = prefab.Pivot2CenterWorldPos(pivot, world.CoordinateConverter);
            GameObject instanceGo = persistenceSystem.InstantiateAsync(placeablePrefabAddress, center, Quaternion.identity, null).WaitForCompletion();
            Placeable instance = instanceGo ? instanceGo.GetComponent<Placeable>() : null;
            if (!instance)
            {
                Fail();
                return;
            }

            instance.ApplyItemMeta(itemStack.ItemMeta);
            instance.SpawnFeedback();
            if (placeablePlacedEvent)
            {
                placeablePlacedEvent.Raise(instance);
            }

            // Unlimited stacks are never drawn down, and the decrement only comes after the
            // instance exists, so a failed placement keeps the item.
            if (!itemStack.IsUnlimited)
            {
                itemStack.Quantity -= 1;
            }
        }

        private void Fail()
        {
            if (!failSoundER.IsNull)
            {
                RuntimeManager.PlayOneShot(failSoundER);
            }
        }
    }
}
