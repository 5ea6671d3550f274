using System;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Gives a character (player, customer, employee, NPC) an inventory and a selected slot, the stack "in hand".
    /// </summary>
    public class InventoryHolder : MonoBehaviour
    {
        [Header("Settings")]
        [SerializeField] private int inventorySize = 10;
        [Tooltip("How many of the first slots can be used; -1: all of them.")]
        [SerializeField] private int availableSlots = -1;

        private InventoryBasic _inventory;
        private int _selectedSlot;

        /// <summary>Raised when the selected slot or the stack in it changes.</summary>
        public event Action SelectionChanged;

        public InventoryBasic Inventory
        {
            get
            {
                if (_inventory == null)
                {
                    _inventory = new InventoryBasic(inventorySize, availableSlots);
                    _inventory.Changed += OnInventoryChanged;
                }
                return _inventory;
            }
        }

        public virtual int SelectedSlot
        {
            get => _selectedSlot;
            set => SetSelectedSlot(value);
        }

        public ItemStack GetSelectedItemStack() => Inventory.GetStackInSlot(SelectedSlot);

        /// <summary>Puts the stack in the selected slot (null empties it).</summary>
        public void SetSelectedItemStack(ItemStack itemStack)
        {
            Inventory.SetStackInSlot(SelectedSlot, itemStack);
            RaiseSelectionChanged();
        }

        /// <summary>Sets how many slots can be used (pockets...); the selection stays within them.</summary>
        public void UpdateAvailableSlots(int slots)
        {
            availableSlots = slots;
            Inventory.AvailableSlots = slots;
            if (SelectedSlot >= Inventory.AvailableSlots)
            {
                SelectedSlot = Mathf.Max(0, Inventory.AvailableSlots - 1);
            }
        }

        protected virtual void SetSelectedSlot(int slot)
        {
            int clamped = ClampSlot(slot);
            if (clamped == _selectedSlot)
                return;
            _selectedSlot = clamped;
            RaiseSelectionChanged();
        }

        protected int ClampSlot(int slot) => Mathf.Clamp(slot, 0, Mathf.Max(0, Inventory.AvailableSlots - 1));

        protected void RaiseSelectionChanged() => SelectionChanged?.Invoke();

        protected virtual void OnInventoryChanged() => RaiseSelectionChanged();

        protected virtual void OnDestroy()
        {
            if (_inventory != null)
                _inventory.Changed -= OnInventoryChanged;
        }
    }
}
