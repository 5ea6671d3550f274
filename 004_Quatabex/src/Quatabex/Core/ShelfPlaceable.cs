using System.Collections;
using FMODUnity;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A shelf standing on the shop grid. A tap takes wares off the shelf into the player's inventory; holding
    /// picks the shelf itself up, which is only allowed once it is empty.
    /// </summary>
    [RequireComponent(typeof(Shelf))]
    public class ShelfPlaceable : Placeable
    {
        private static readonly int AnimPropPickedUp = Animator.StringToHash("PickedUp");

        [Header("Pick Up")]
        [SerializeField] private float pickupDuration = 0.75f;
        [SerializeField] private float animDuration = 0.3f;

        [Header("Sound")]
        [SerializeField] private EventReference pickedUpSoundER;
        [SerializeField] private EventReference failSoundER;

        private Shelf _shelf;

        public Shelf Shelf => _shelf ? _shelf : (_shelf = GetComponent<Shelf>());

        public override bool CanBePicked(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return Shelf != null;
        }

        public override float PickUpDuration(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return pickupDuration;
        }

        /// <summary>
        /// A tap on the shelf: moves wares from the shelf into the player's inventory.
        /// </summary>
        public override bool OnPickUpStarted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (!Shelf)
            {
                return false;
            }
            return Shelf.PickUpIntoPlayerInventory() == InteractionResult.Success;
        }

        public override void OnPickUpCompleted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (Shelf && !Shelf.IsEmpty())
            {
                // Wares would be lost with the shelf: it has to be emptied first.
                RuntimeManager.PlayOneShot(failSoundER);
                return;
            }
            StartCoroutine(PickUp());
        }

        public override void OnPickUpCanceled(ItemStack selectedItemStack, Vector2 worldPosition)
        {
        }

        /// <summary>
        /// A shelf spawned with crate meta comes stocked with the meta's wares.
        /// </summary>
        public override void ApplyItemMeta(ItemMeta itemMeta)
        {
            if (itemMeta is CrateItemMeta crateMeta && crateMeta.ItemStack != null && Shelf)
            {
                Shelf.AddToShelf(crateMeta.ItemStack, crateMeta.ItemStack.Quantity, out _, true);
            }
        }

        protected override ItemStack GetDroppedItemStack()
        {
            return new ItemStack(PlaceableItem, 1);
        }

        private IEnumerator PickUp()
        {
            if (animator)
            {
                animator.SetTrigger(AnimPropPickedUp);
            }
            RuntimeManager.PlayOneShot(pickedUpSoundER);

            yield return new WaitForSeconds(animDuration);

            FinalizePickup(PlayerController.Instance.InventoryHolder.Inventory);
        }
    }
}
