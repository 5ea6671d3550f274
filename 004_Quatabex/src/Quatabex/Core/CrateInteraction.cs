/*
 * Stocks the held wares into the crate's shelf when the player interacts, unless the crate's
 * CratePlaceable is locked. Both components are fetched on first use and cached.
 */
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Interacting with a crate while holding wares stocks them into it (one with the alternative interact).
    /// </summary>
    [RequireComponent(typeof(Shelf))]
    public class CrateInteraction : CommonInteractable
    {
        private Shelf _shelf;
        private CratePlaceable _cratePlaceable;

        /// <summary>
        /// Unity's bool check re-fetches the component if the cached one was destroyed.
        /// </summary>
        public Shelf Shelf => _shelf ? _shelf : _shelf = GetComponent<Shelf>();

        private CratePlaceable CratePlaceable => _cratePlaceable ? _cratePlaceable : _cratePlaceable = GetComponent<CratePlaceable>();

        public override bool CanInteract(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            // Empty hands can interact even with a locked crate; only holding an item is blocked
            // by the lock, and OnInteracted then returns Pass.
            return base.CanInteract(selectedItemStack, worldPosition) && Shelf &&
                   (selectedItemStack == null || !CratePlaceable || !CratePlaceable.isLocked);
        }

        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (!Shelf || selectedItemStack == null)
                return InteractionResult.Pass;
            if (CratePlaceable && CratePlaceable.isLocked)
                return InteractionResult.Fail;
            return Shelf.AddToShelfFromPlayerInventory();
        }
    }
}
