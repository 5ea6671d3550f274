/*
 * The chest keeps its own InventoryBasic of inventorySize slots, created on first use. Interacting
 * while holding a stack calls Store, which copies the whole stack, with its meta, into the chest
 * and then removes it from the player's inventory. With empty hands the pick path calls TakeOut,
 * which moves the whole stack from the highest-numbered filled slot to the player if it fits
 * there. Each successful move gives gamepad and sound feedback.
 */
using FMODUnity;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A storage chest: interacting while holding an item stores the selected stack; with empty hands the last stored
    /// stack is taken back (by a click or by holding interact).
    /// </summary>
    public class ChestInteraction : CommonInteractable, IPickable
    {
        [Header("Chest")]
        [SerializeField] private int inventorySize = 12;
        [SerializeField] private float takeOutDuration = 0.4f;

        [Header("Audio")]
        [SerializeField] private EventReference storeSoundER;
        [SerializeField] private EventReference takeSoundER;

        private InventoryBasic _inventory;

        public InventoryBasic Inventory
        {
            // The inventory is created with inventorySize slots on first access. The setter lets
            // other code replace it with another inventory.
            get => _inventory ??= new InventoryBasic(inventorySize);
            set => _inventory = value;
        }

        /// <summary>
        /// The chest is empty when no slot holds an item with a positive quantity.
        /// </summary>
        public bool IsEmpty => LastFilledSlot() < 0;

        // --- IInteractable ---
        public override bool CanInteract(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            // Needs a held item that fits in the chest. With empty hands this returns false, so
            // the pick path is used instead.
            return base.CanInteract(selectedItemStack, worldPosition) && selectedItemStack != null &&
                   selectedItemStack.Item != null && Inventory.CanAdd(selectedItemStack);
        }

        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return Store(selectedItemStack) ? InteractionResult.Success : InteractionResult.Fail;
        }

        // --- IPickable ---
        public bool CanBePicked(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            // The reverse of CanInteract: hands must be empty and something must be stored.
            return !Disabled && selectedItemStack == null && !IsEmpty;
        }

        public float PickUpDuration(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return takeOutDuration;
        }

        public bool OnPickUpStarted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return TakeOut();
        }

        public void OnDeconstructStarted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
        }

        public void OnPickUpCompleted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            TakeOut();
        }

        public void OnPickUpCanceled(ItemStack selectedItemStack, Vector2 worldPosition)
        {
        }

        /// <summary>Moves the whole selected stack of the player into the chest.</summary>
        public bool Store(ItemStack selectedItemStack)
        {
            if (selectedItemStack == null || selectedItemStack.Item == null || !PlayerController.Instance)
                return false;

            // A new stack with the same item, quantity and meta, so the chest doesn't hold the
            // player's own stack object.
            var stored = new ItemStack(selectedItemStack.Item, selectedItemStack.Quantity) { ItemMeta = selectedItemStack.ItemMeta };
            // Checked before anything changes, so a full chest leaves both inventories untouched.
            if (!Inventory.CanAdd(stored))
                return false;

            Inventory.Add(stored);
            PlayerController.Instance.InventoryHolder.Inventory.Remove(selectedItemStack.Item, selectedItemStack.Quantity);
            Feedback(storeSoundER);
            return true;
        }

        /// <summary>Moves the last stored stack into the player's inventory, if it fits.</summary>
        public bool TakeOut()
        {
            int slot = LastFilledSlot();
            if (slot < 0 || !PlayerController.Instance)
                return false;

            ItemStack stack = Inventory.GetStackInSlot(slot);
            // Copied in the same way as in Store, so the player receives a separate stack object.
            var taken = new ItemStack(stack.Item, stack.Quantity) { ItemMeta = stack.ItemMeta };
            var playerInventory = PlayerController.Instance.InventoryHolder.Inventory;
            // The whole stack must fit in the player's inventory. There is no partial take-out.
            if (!playerInventory.CanAdd(taken))
                return false;

            Inventory.Remove(stack.Item, taken.Quantity);
            playerInventory.Add(taken);
            Feedback(takeSoundER);
            return true;
        }

        private int LastFilledSlot()
        {
            // Scans from the end. Example: with 12 slots where only slots 0 and 4 are filled, it
            // returns 4.
            for (int i = Inventory.GetSize() - 1; i >= 0; i--)
            {
                ItemStack stack = Inventory.GetStackInSlot(i);
                if (stack != null && stack.Item != null && stack.Quantity > 0)
                    return i;
            }
            return -1;
        }

        private void Feedback(EventReference sound)
        {
            // Vibration happens only when a GamepadManager instance exists.
            if (SingletonFindableMonobehavior<GamepadManager>.Instance)
            {
                SingletonFindableMonobehavior<GamepadManager>.Instance.Vibrate(1, 0.2f);
            }
            // Skipped when no sound is assigned. Otherwise it plays at the chest's position.
            if (!sound.IsNull)
            {
                RuntimeManager.PlayOneShot(sound, transform.position);
            }
        }
    }
}
