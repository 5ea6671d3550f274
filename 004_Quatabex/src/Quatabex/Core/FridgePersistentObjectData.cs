/*
 * Save record holding one fridge's item stack, null when the fridge is empty.
 */
namespace Quatabex.Core
{
    public class FridgePersistentObjectData : PersistentObjectData
    {
        public ItemStack ItemStack;
    }
}
