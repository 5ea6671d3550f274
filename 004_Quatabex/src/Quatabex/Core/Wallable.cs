/*
 * Base for objects hung on a WallableArea that the player can take back down. The area property
 * finds the host area lazily, first from a parent and then by position, and registers this object
 * with it. OnEnable registers the object as well, while OnDestroy and FinalizePickup unregister
 * it. Subclasses supply the IPickable checks and the dropped stack, then call FinalizePickup to
 * move the stack into an inventory and destroy the object.
 */
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Something hung on a <see cref="WallableArea"/> (posters...). It is focused like any interactable and taken back
    /// into the player's inventory by holding interact.
    /// </summary>
    public abstract class Wallable : CommonInteractable, IPickable
    {
        [Header("Wallable")]
        [SerializeField] private string wallableId;
        [SerializeField] private WallableItem wallableItem;

        [Header("References")]
        public Animator animator;

        private WallableArea _area;

        public string WallableId => wallableId;
        public WallableItem WallableItem => wallableItem;

        /// <summary>The area this wallable hangs on: its parent area, else the area at its position.</summary>
        public WallableArea area
        {
            get
            {
                // The lookup repeats on every access while no area has been found, so a wallable
                // enabled before its area exists can still find it later.
                if (!_area)
                {
                    _area = GetComponentInParent<WallableArea>(true);
                    if (!_area)
                        _area = WallableArea.FindAt(transform.position);
                    if (_area)
                        _area.Register(this);
                }
                return _area;
            }
        }

        protected virtual void Awake()
        {
        }

        protected virtual void OnEnable()
        {
            if (area)
                area.Register(this);
        }

        protected virtual void OnDestroy()
        {
            // Uses the field rather than the property, so destroying a wallable that never found
            // an area does not start a search.
            if (_area)
                _area.Unregister(this);
        }

        // --- IPickable ---
        public abstract bool CanBePicked(ItemStack selectedItemStack, Vector2 worldPosition);
        public abstract float PickUpDuration(ItemStack selectedItemStack, Vector2 worldPosition);
        public abstract void OnPickUpCompleted(ItemStack selectedItemStack, Vector2 worldPosition);
        public abstract void OnPickUpCanceled(ItemStack selectedItemStack, Vector2 worldPosition);
        protected abstract ItemStack GetDroppedItemStack();

        public virtual bool OnPickUpStarted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return true;
        }

        public virtual void OnDeconstructStarted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
        }

        /// <summary>Puts the dropped item stack into the inventory and removes the wallable from the wall.</summary>
        protected void FinalizePickup(IInventory targetInventory)
        {
            var droppedStack = GetDroppedItemStack();
            // When there is no stack, no inventory or no room, nothing changes and the wallable
            // stays on the wall.
            if (droppedStack == null || targetInventory == null || !targetInventory.CanAdd(droppedStack))
                return;

            if (SingletonFindableMonobehavior<GamepadManager>.Instance)
            {
                SingletonFindableMonobehavior<GamepadManager>.Instance.Vibrate(2, 0.2f);
            }
            // The stack is offered to the slot selected in PlayerInventoryHolder, whichever
            // inventory is passed in.
            targetInventory.Add(droppedStack, PlayerInventoryHolder.selectedSlot);
            if (_area)
                _area.Unregister(this);
            // Destroy only takes effect at the end of the frame, so the disabled flag is set first
            // to cover the rest of that frame.
            disabled = true;
            Destroy(gameObject);
        }
    }
}
