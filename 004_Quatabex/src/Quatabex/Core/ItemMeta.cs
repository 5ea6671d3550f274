using System;

namespace Quatabex.Core
{
    /// <summary>
    /// Extra per-stack data of an item (what a carried crate holds...). Stacks whose metas are not equivalent never
    /// merge. Saved with its type name (see ItemStackJsonConverter).
    /// </summary>
    [Serializable]
    public class ItemMeta
    {
        public virtual ItemMeta Clone() => (ItemMeta)MemberwiseClone();

        /// <summary>Whether stacks carrying these two metas may merge.</summary>
        public virtual bool IsEquivalent(ItemMeta other) => other != null && other.GetType() == GetType();

        /// <summary>The name a stack with this meta shows, from the item's own name.</summary>
        public virtual string DecorateName(string itemName) => itemName;
    }
}
