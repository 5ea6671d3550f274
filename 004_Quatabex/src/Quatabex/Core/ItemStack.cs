using System;

namespace Quatabex.Core
{
    /// <summary>
    /// A quantity of one item (with optional <see cref="ItemMeta"/>): an inventory slot's content, a shelf's wares.
    /// A stack whose quantity is <see cref="UnlimitedQuantity"/> never runs out. Saved by ItemStackJsonConverter.
    /// </summary>
    public class ItemStack
    {
        public const int UnlimitedQuantity = -1;

        private int _quantity;
        private ItemMeta _itemMeta;

        /// <summary>Raised whenever the quantity or the meta changes.</summary>
        public event Action OnChanged;

        public ItemStack(Item item, int quantity)
        {
            Item = item;
            _quantity = quantity < 0 ? UnlimitedQuantity : quantity;
        }

        public Item Item { get; }

        public int Quantity
        {
            get => _quantity;
            set
            {
                // Taking from an unlimited stack leaves it unlimited; a limited stack never goes below zero.
                if (IsUnlimited && value < 0)
                    return;
                SetQuantity(Math.Max(0, value));
            }
        }

        public ItemMeta ItemMeta
        {
            get => _itemMeta;
            set
            {
                _itemMeta = value;
                OnChanged?.Invoke();
            }
        }

        public bool HasMeta => _itemMeta != null;
        public bool IsUnlimited => _quantity == UnlimitedQuantity;
        public bool IsEmpty => Item == null || _quantity == 0;

        public string DisplayName
        {
            get
            {
                string itemName = Item ? Item.ItemName : "";
                return HasMeta ? _itemMeta.DecorateName(itemName) : itemName;
            }
        }

        public string QuantityTextDisplay => IsUnlimited ? "\u221E" : _quantity.ToString();

        /// <summary>Same item, and metas that may merge (or none on both).</summary>
        public static bool AreCompatible(ItemStack a, ItemStack b)
        {
            if (a == null || b == null || a.Item != b.Item || !a.Item)
                return false;
            if (!a.HasMeta && !b.HasMeta)
                return true;
            return a.HasMeta && b.HasMeta && a.ItemMeta.IsEquivalent(b.ItemMeta);
        }

        /// <summary>
        /// Moves up to maxAmount (-1: all) of a compatible stack onto this one. The other stack loses what was moved;
        /// remainder is the other stack when something is left of it, else null. Returns the amount moved.
        /// </summary>
        public int Add(ItemStack other, out ItemStack remainder, int maxAmount)
        {
            remainder = other;
            if (other == null || other == this || !AreCompatible(this, other) || maxAmount == 0)
                return 0;

            if (other.IsUnlimited)
            {
                // Nothing is taken from an unlimited source; taking "all" of it makes this stack unlimited too.
                if (maxAmount < 0)
                {
                    bool changed = !IsUnlimited;
                    SetQuantity(UnlimitedQuantity);
                    return changed ? 1 : 0;
                }
                if (!IsUnlimited)
                    Quantity += maxAmount;
                return maxAmount;
            }

            int amount = maxAmount < 0 ? other.Quantity : Math.Min(maxAmount, other.Quantity);
            other.Quantity -= amount;
            if (!IsUnlimited && amount > 0)
            {
                Quantity += amount;
            }

            remainder = other.Quantity == 0 ? null : other;
            return amount;
        }

        /// <summary>Splits up to amount off this stack into a new stack (an unlimited stack keeps its quantity).</summary>
        public ItemStack Take(int amount)
        {
            if (amount < 0)
                amount = 0;
            if (!IsUnlimited)
            {
                amount = Math.Min(amount, _quantity);
                Quantity -= amount;
            }
            return new ItemStack(Item, amount) { _itemMeta = _itemMeta?.Clone() };
        }

        private void SetQuantity(int quantity)
        {
            if (quantity == _quantity)
                return;
            _quantity = quantity;
            OnChanged?.Invoke();
        }

        /// <summary>A separate stack of the same item, quantity and (copied) meta.</summary>
        public ItemStack Clone() => new ItemStack(Item, _quantity) { _itemMeta = _itemMeta?.Clone() };

        public override string ToString() => $"{DisplayName} x{QuantityTextDisplay}";
    }
}
