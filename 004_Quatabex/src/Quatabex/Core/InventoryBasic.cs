/*
 * Keeps item stacks in a list of slots, where null marks an empty slot and only the first
 * AvailableSlots take new items. Adding passes a stack through placement steps (a chosen slot,
 * slots holding a compatible stack, empty slots), each handing what it could not place to the
 * next. The inventory listens once to each distinct stack it holds and, on any stack change,
 * clears slots whose stacks ran empty before raising Changed. Json.NET stores only the slots and
 * the slot limit, and the stack handlers are reattached after loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace Quatabex.Core
{
    /// <summary>
    /// A fixed number of slots, each empty or holding one stack; only the first AvailableSlots can be used.
    /// Enumerates its non-empty stacks in slot order. Saved as its slots (see SaveData).
    /// </summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public class InventoryBasic : IInventory, IEnumerable<ItemStack>
    {
        /// <summary>
        /// OptIn saves only members marked like this, under these names, so the Changed event is
        /// never written.
        /// </summary>
        [JsonProperty("Slots")]
        private List<ItemStack> _slots = new();

        [JsonProperty("AvailableSlots")]
        private int _availableSlots = -1;

        /// <summary>Raised when a slot's content, or a stack in it, changes.</summary>
        [field: NonSerialized]
        public event Action Changed;

        public InventoryBasic() { }

        public InventoryBasic(int size, int availableSlots = -1)
        {
            Resize(size);
            AvailableSlots = availableSlots;
        }

        public int GetSize() => _slots.Count;

        /// <summary>How many of the first slots can hold stacks (all of them by default).</summary>
        public int AvailableSlots
        {
            // With 10 slots, a stored 4 reads as 4, 12 as 10 and -1 as 10; the stored value itself
            // is kept, so growing the list later can raise the result.
            get => _availableSlots < 0 ? _slots.Count : Math.Min(_availableSlots, _slots.Count);
            set
            {
                _availableSlots = value;
                Changed?.Invoke();
            }
        }

        public void Resize(int size)
        {
            while (_slots.Count < size) _slots.Add(null);
            if (_slots.Count > size) _slots.RemoveRange(size, _slots.Count - size);
            Changed?.Invoke();
        }

        public ItemStack GetStackInSlot(int slot) => slot >= 0 && slot < _slots.Count ? _slots[slot] : null;

        /// <summary>Puts the stack (null: nothing) in the slot, replacing what was there.</summary>
        public void SetStackInSlot(int slot, ItemStack itemStack)
        {
            // Out-of-range slots are ignored, and a stack holding nothing is stored as an empty
            // slot.
            if (slot < 0 || slot >= _slots.Count)
                return;
            if (itemStack != null && itemStack.IsEmpty)
                itemStack = null;

            ItemStack old = _slots[slot];
            if (old == itemStack)
                return;
            // One stack may sit in several slots, so its handler is detached only when no other
            // slot still holds it and attached only when none already does, keeping one
            // subscription per distinct stack.
            if (old != null && IndexOf(old, slot) < 0)
                old.OnChanged -= OnStackChanged;
            _slots[slot] = itemStack;
            if (itemStack != null && IndexOf(itemStack, slot) < 0)
                itemStack.OnChanged += OnStackChanged;
            Changed?.Invoke();
        }

        public void Clear()
        {
            for (int i = 0; i < _slots.Count; i++)
                SetStackInSlot(i, null);
        }

        public bool CanAdd(ItemStack itemStack, bool partially = false)
        {
            if (itemStack == null || itemStack.IsEmpty)
                return false;
            int room = RoomFor(itemStack.Item, itemStack.ItemMeta, itemStack.HasMeta);
            // A full add needs room for the whole quantity, which an unlimited stack never has; a
            // partial add needs room for at least one.
            return partially ? room > 0 : !itemStack.IsUnlimited && room >= itemStack.Quantity;
        }

        public bool CanAdd(Item item, int quantity, bool withMeta, bool partially)
        {
            if (!item || quantity <= 0)
                return false;
            int room = RoomFor(item, withMeta ? new ItemMeta() : null, withMeta);
            return partially ? room > 0 : room >= quantity;
        }

        public ItemStack Add(ItemStack itemStack, int preferredSlot = -1)
        {
            if (itemStack == null || itemStack.IsEmpty)
                return null;
            if (itemStack.IsUnlimited)
                return AddFromUnlimited(itemStack, preferredSlot, false);
            // The preferred slot is tried first even when empty, then matching stacks are topped
            // up, then empty slots are filled in order.
            ItemStack rest = AddIntoSlot(itemStack, preferredSlot, true);
            rest = AddIntoMatchingSlots(rest);
            return AddIntoEmptySlots(rest);
        }

        public ItemStack AddIntoMatching(ItemStack itemStack, int preferredSlot = -1)
        {
            if (itemStack == null || itemStack.IsEmpty)
                return null;
            if (itemStack.IsUnlimited)
                return AddFromUnlimited(itemStack, preferredSlot, true);
            // Here the preferred slot first takes only onto a compatible stack it already holds;
            // it is tried again as an empty slot after matching stacks are topped up.
            ItemStack rest = AddIntoSlot(itemStack, preferredSlot, false);
            rest = AddIntoMatchingSlots(rest);
            rest = AddIntoSlot(rest, preferredSlot, true);
            return AddIntoEmptySlots(rest);
        }

        /// <summary>Takes up to quantity of the item out of the slots, last slots first. Returns how many were taken.</summary>
        public int Remove(Item item, int quantity)
        {
            int removed = 0;
            // Scans every slot from the end, including slots past AvailableSlots; a quantity of 0
            // or less returns 0.
            for (int i = _slots.Count - 1; i >= 0 && removed < quantity; i--)
            {
                ItemStack stack = _slots[i];
                if (stack == null || stack.Item != item)
                    continue;
                // An unlimited stack covers any request, so the full quantity is reported and
                // nothing is taken from it.
                if (stack.IsUnlimited)
                    return quantity;
                // Asking for 10 with 4 in the last slot and 20 before it takes 4, then 6.
                int take = Math.Min(quantity - removed, stack.Quantity);
                stack.Quantity -= take;
                removed += take;
            }
            return removed;
        }

        public int GetItemCount(Item item)
        {
            int count = 0;
            foreach (ItemStack stack in this)
            {
                // Finite stacks add up, e.g. 5 + 7 = 12; an unlimited stack of the item makes the
                // count int.MaxValue and ends the loop.
                if (stack.Item == item)
                    count = stack.IsUnlimited ? int.MaxValue : count + stack.Quantity;
                if (count == int.MaxValue)
                    break;
            }
            return count;
        }

        /// <summary>How many wares of that trade category the slots hold.</summary>
        public int GetTypeCount(CommercialItemType type)
        {
            int count = 0;
            foreach (ItemStack stack in this)
            {
                if (stack.Item is CommercialItem commercialItem && commercialItem.Type.Equals(type) && !stack.IsUnlimited)
                    count += stack.Quantity;
            }
            return count;
        }

        public IEnumerator<ItemStack> GetEnumerator()
        {
            // Enumerates a copy of the slot list, so callers may change slots mid-loop without the
            // List enumerator throwing.
            foreach (ItemStack stack in _slots.ToArray())
                if (stack != null && !stack.IsEmpty)
                    yield return stack;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private static int Capacity(Item item) => item.MaxStack > 0 ? item.MaxStack : int.MaxValue;

        private bool IsUsable(int slot) => slot >= 0 && slot < AvailableSlots;

        /// <summary>How much of the item (with that meta) the usable slots can still take.</summary>
        private int RoomFor(Item item, ItemMeta meta, bool withMeta)
        {
            // Summed as long because each empty slot adds int.MaxValue when MaxStack is 0 or less;
            // the total is then capped to int.MaxValue.
            long room = 0;
            var probe = new ItemStack(item, 1) { ItemMeta = withMeta ? meta : null };
            for (int i = 0; i < AvailableSlots; i++)
            {
                ItemStack stack = _slots[i];
                // With MaxStack 20, an empty slot, a compatible stack of 15 and a different item
                // give 20 + 5 + 0 = 25.
                if (stack == null)
                    room += Capacity(item);
                else if (ItemStack.AreCompatible(stack, probe) && !stack.IsUnlimited)
                    room += Math.Max(0, Capacity(item) - stack.Quantity);
            }
            return (int)Math.Min(room, int.MaxValue);
        }

        private ItemStack AddIntoSlot(ItemStack itemStack, int slot, bool allowEmpty)
        {
            // Returning the input untouched for a null stack or an unusable slot lets the passes
            // chain without checks.
            if (itemStack == null || !IsUsable(slot))
                return itemStack;

            ItemStack current = _slots[slot];
            if (current == null)
            {
                if (!allowEmpty)
                    return itemStack;
                int capacity = Capacity(itemStack.Item);
                // When the whole stack fits, that same stack object goes into the slot, not a
                // copy; otherwise a slot-sized part is taken and the rest returned.
                if (!itemStack.IsUnlimited && itemStack.Quantity <= capacity)
                {
                    SetStackInSlot(slot, itemStack);
                    return null;
                }
                SetStackInSlot(slot, itemStack.Take(capacity));
                return itemStack.IsEmpty ? null : itemStack;
            }

            if (!ItemStack.AreCompatible(current, itemStack) || current.IsUnlimited)
                return itemStack;
            // Capacity 20 with 15 held gives space 5, the most passed to Add; with no space left
            // the stack comes back unchanged.
            int space = Capacity(itemStack.Item) - current.Quantity;
            if (space <= 0)
                return itemStack;
            current.Add(itemStack, out ItemStack remainder, space);
            return remainder;
        }

        /// <summary>An unlimited source gives one full stack (what does not fit is dropped); the source is returned.</summary>
        private ItemStack AddFromUnlimited(ItemStack source, int preferredSlot, bool matchingFirst)
        {
            int capacity = Capacity(source.Item);
            // With MaxStack 20 the portion is 20; with no limit it is one item.
            ItemStack portion = source.Take(capacity == int.MaxValue ? 1 : capacity);
            if (matchingFirst)
                AddIntoMatching(portion, preferredSlot);
            else
                Add(portion, preferredSlot);
            // Any part of the portion that did not fit is dropped, and the source is returned so
            // the caller keeps the unlimited stack.
            return source;
        }

        private ItemStack AddIntoMatchingSlots(ItemStack itemStack)
        {
            for (int i = 0; i < AvailableSlots && itemStack != null; i++)
            {
                if (_slots[i] != null)
                    itemStack = AddIntoSlot(itemStack, i, false);
            }
            return itemStack;
        }

        private ItemStack AddIntoEmptySlots(ItemStack itemStack)
        {
            for (int i = 0; i < AvailableSlots && itemStack != null; i++)
            {
                if (_slots[i] == null)
                    itemStack = AddIntoSlot(itemStack, i, true);
            }
            return itemStack;
        }

        private int IndexOf(ItemStack itemStack, int exceptSlot)
        {
            for (int i = 0; i < _slots.Count; i++)
                if (i != exceptSlot && _slots[i] == itemStack)
                    return i;
            return -1;
        }

        private void OnStackChanged()
        {
            // A stack that ran out leaves its slot.
            for (int i = 0; i < _slots.Count; i++)
            {
                // Clearing via SetStackInSlot detaches the emptied stack's handler and raises
                // Changed per slot, before the final Changed below.
                if (_slots[i] != null && _slots[i].IsEmpty)
                    SetStackInSlot(i, null);
            }
            Changed?.Invoke();
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            for (int i = 0; i < _slots.Count; i++)
            {
                ItemStack stack = _slots[i];
                if (stack == null)
                    continue;
                // Loaded empty stacks become empty slots; the others get the handler directly,
                // without raising Changed.
                if (stack.IsEmpty)
                    _slots[i] = null;
                else
                    stack.OnChanged += OnStackChanged;
            }
        }
    }
}
