/*
 * Save record holding a chest's inventory beside the base object fields.
 */
namespace Quatabex.Core
{
    public class ChestPersistentObjectData : PersistentObjectData
    {
        public InventoryBasic Inventory;
    }
}
