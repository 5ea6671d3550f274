using System;
using Newtonsoft.Json;

namespace Quatabex.Core
{
    /// <summary>The wares a carried crate holds; applied to the crate's shelf when the crate is placed.</summary>
    [Serializable]
    public class CrateItemMeta : ItemMeta
    {
        public ItemStack ItemStack { get; set; }

        [JsonIgnore]
        public bool IsEmpty => ItemStack == null || ItemStack.Item == null || ItemStack.Quantity == 0;

        public override ItemMeta Clone()
        {
            return new CrateItemMeta { ItemStack = ItemStack?.Clone() };
        }

        /// <summary>Crates only merge when both are empty.</summary>
        public override bool IsEquivalent(ItemMeta other) => other is CrateItemMeta crate && IsEmpty && crate.IsEmpty;

        public override string DecorateName(string itemName)
        {
            return IsEmpty ? itemName : $"{itemName} ({ItemStack.DisplayName} x{ItemStack.QuantityTextDisplay})";
        }
    }
}
