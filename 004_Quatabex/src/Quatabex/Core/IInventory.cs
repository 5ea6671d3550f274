namespace Quatabex.Core
{
    /// <summary>Slots of item stacks that items can be added to and counted in.</summary>
    public interface IInventory
    {
        /// <summary>Whether the whole stack fits (partially: whether any of it fits).</summary>
        bool CanAdd(ItemStack itemStack, bool partially = false);

        /// <summary>Whether quantity of the item fits; withMeta: as stacks with a meta, which never merge.</summary>
        bool CanAdd(Item item, int quantity, bool withMeta, bool partially);

        /// <summary>Adds the stack, first into preferredSlot, then onto matching stacks, then into empty slots. Returns what did not fit (null: all of it).</summary>
        ItemStack Add(ItemStack itemStack, int preferredSlot = -1);

        /// <summary>Adds the stack, first onto matching stacks, then into preferredSlot, then into empty slots. Returns what did not fit (null: all of it).</summary>
        ItemStack AddIntoMatching(ItemStack itemStack, int preferredSlot = -1);

        int GetItemCount(Item item);
    }
}
