/*
 * Save record holding one shelf's item stack beside the base fields.
 */
namespace Quatabex.Core
{
    public class ShelfPersistentObjectData : PersistentObjectData
    {
        public ItemStack ItemStack;
    }
}
