/*
 * Keeps the player's selected slot in a static field, so every instance and any other reader of
 * that field see the same slot, and the value outlives the player object. Awake revalidates the
 * stored slot against this inventory and binds input: ten number keys, left/right and the scroll
 * wheel. Each of these acts only in the default game state with input enabled. Every change passes
 * through SetSelectedSlot, which notifies both the base holder and the static event.
 */
using System;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Quatabex.Core
{
    /// <summary>
    /// The player's inventory holder: the selected slot is shared (static) so the hotbar, pick-ups and placing agree on
    /// it; the number keys, next/previous and the scroll wheel select slots.
    /// </summary>
    public class PlayerInventoryHolder : InventoryHolder
    {
        public static int selectedSlot;

        /// <summary>Raised with the new slot when the player's selected slot changes.</summary>
        public static event Action<int> SelectedSlotChanged;

        private PlayerInputActions _inputActions;

        public override int SelectedSlot
        {
            get => selectedSlot;
            set => SetSelectedSlot(value);
        }

        private void Awake()
        {
            // The static value may carry over from an earlier player object whose inventory had
            // more slots, so it is clamped again here.
            selectedSlot = ClampSlot(selectedSlot);

            _inputActions = new PlayerInputActions();
            InputAction[] selectActions =
            {
                _inputActions.Inventory.Select1, _inputActions.Inventory.Select2, _inputActions.Inventory.Select3,
                _inputActions.Inventory.Select4, _inputActions.Inventory.Select5, _inputActions.Inventory.Select6,
                _inputActions.Inventory.Select7, _inputActions.Inventory.Select8, _inputActions.Inventory.Select9,
                _inputActions.Inventory.Select0
            };
            for (int i = 0; i < selectActions.Length; i++)
            {
                // Each handler gets its own copy of the index; Select0 is last in the array and so
                // selects the tenth slot, index 9.
                int slot = i;
                selectActions[i].performed += _ =>
                {
                    if (CanSelect() && slot < Inventory.AvailableSlots) SelectedSlot = slot;
                };
            }
            _inputActions.Inventory.Right.performed += _ => { if (CanSelect()) SelectNext(1); };
            _inputActions.Inventory.Left.performed += _ => { if (CanSelect()) SelectNext(-1); };
            _inputActions.Inventory.Scroll.performed += ctx =>
            {
                float scroll = ctx.ReadValue<float>();
                // Scrolling up (positive) moves to the previous slot and down to the next; values
                // of 0.01 or less in size are ignored.
                if (CanSelect() && Mathf.Abs(scroll) > 0.01f) SelectNext(scroll > 0 ? -1 : 1);
            };
        }

        private void OnEnable()
        {
            _inputActions.Inventory.Enable();
        }

        private void OnDisable()
        {
            _inputActions.Inventory.Disable();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            _inputActions.Dispose();
        }

        /// <summary>Selects the first slot holding the item, if any.</summary>
        public bool FindAndSelect(Item item)
        {
            for (int i = 0; i < Inventory.AvailableSlots; i++)
            {
                ItemStack stack = Inventory.GetStackInSlot(i);
                if (stack != null && stack.Item == item)
                {
                    SelectedSlot = i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>Moves the selection by step slots, wrapping around the usable slots.</summary>
        public void SelectNext(int step)
        {
            int count = Inventory.AvailableSlots;
            if (count <= 0)
                return;
            // Wraps in both directions: with 5 slots, slot 0 and step -1 give (-1 % 5 + 5) % 5 =
            // 4, and slot 4 with step 1 gives 0.
            SelectedSlot = ((selectedSlot + step) % count + count) % count;
        }

        protected override void SetSelectedSlot(int slot)
        {
            int clamped = ClampSlot(slot);
            // Setting the slot that is already selected raises neither notification.
            if (clamped == selectedSlot)
                return;
            selectedSlot = clamped;
            RaiseSelectionChanged();
            SelectedSlotChanged?.Invoke(selectedSlot);
        }

        private static bool CanSelect()
        {
            return GameStateManager.GameState == GameState.Default && GamepadManager.InputEnabled;
        }
    }
}
