using System.Collections;
using FMODUnity;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A crate of wares on the grid. Its <see cref="Shelf"/> holds the wares: a click takes some, holding interact
    /// carries the whole crate (with its wares as a <see cref="CrateItemMeta"/>). A crate delivered by the truck is
    /// locked, so its wares can't be taken out there; it has to be carried and placed first.
    /// </summary>
    [RequireComponent(typeof(Shelf))]
    public class CratePlaceable : Placeable
    {
        private static readonly int AnimPropPickedUp = Animator.StringToHash("PickedUp");

        [SerializeField] private float pickupDuration = 0.5f;
        [SerializeField] private float animDuration;

        [Header("Sound")]
        [SerializeField] private EventReference pickedUpSoundER;
        [SerializeField] private EventReference lockedSoundER;

        public bool isLocked;

        private Shelf _shelf;

        public Shelf Shelf => _shelf ? _shelf : _shelf = GetComponent<Shelf>();

        public ItemStack Contents => Shelf && Shelf.EntityItem ? Shelf.EntityItem.ItemStack : null;

        public override bool CanBePicked(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return Shelf;
        }

        public override float PickUpDuration(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return pickupDuration;
        }

        /// <summary>A click on the crate takes wares out of it into the player's inventory.</summary>
        public override bool OnPickUpStarted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (isLocked)
            {
                if (!lockedSoundER.IsNull)
                {
                    RuntimeManager.PlayOneShot(lockedSoundER, transform.position);
                }
                return false;
            }
            return Shelf.PickUpIntoPlayerInventory() == InteractionResult.Success;
        }

        public override void OnPickUpCompleted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            StartCoroutine(PickUp());
        }

        public override void OnPickUpCanceled(ItemStack selectedItemStack, Vector2 worldPosition)
        {
        }

        /// <summary>Fills the crate with the wares of a carried crate (or a delivery).</summary>
        public override void ApplyItemMeta(ItemMeta itemMeta)
        {
            if (itemMeta is not CrateItemMeta crateMeta || crateMeta.IsEmpty || !Shelf)
                return;

            ItemStack wares = crateMeta.ItemStack.Clone();
            Shelf.RemoveEntityItem();
            Shelf.AddToShelf(wares, int.MaxValue, out _, true);
        }

        /// <summary>The crate as an item carrying its wares; an emptied crate is thrown away (null).</summary>
        protected override ItemStack GetDroppedItemStack()
        {
            ItemStack contents = Contents;
            if (contents == null || contents.IsEmpty || !PlaceableItem)
                return null;

            return new ItemStack(PlaceableItem, 1)
            {
                ItemMeta = new CrateItemMeta { ItemStack = contents.Clone() }
            };
        }

        private IEnumerator PickUp()
        {
            if (animator)
            {
                animator.SetTrigger(AnimPropPickedUp);
            }
            if (!pickedUpSoundER.IsNull)
            {
                RuntimeManager.PlayOneShot(pickedUpSoundER);
            }

            yield return new WaitForSeconds(animDuration);

            FinalizePickup(PlayerController.Instance.InventoryHolder.Inventory);
        }
    }
}
