/*
 * Saves a chest's inventory after the base fields. On load, it assigns the stored inventory back
 * to the ChestInteraction component on the same GameObject.
 */
namespace Quatabex.Core
{
    public class ChestPersistentObject : PersistentObject
    {
        private ChestInteraction _chest;

        protected override void InitReferences()
        {
            _chest = GetComponent<ChestInteraction>();
        }

        protected override PersistentObjectData CreateData()
        {
            return new ChestPersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            base.PopulateData(data);
            ChestPersistentObjectData castedData = (ChestPersistentObjectData)data;

            // Stores the InventoryBasic held by the chest; both save and load dereference the
            // cached ChestInteraction, so it must exist.
            castedData.Inventory = _chest.Inventory;

        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            base.LoadDataIntoObject(data);
            ChestPersistentObjectData castedData = (ChestPersistentObjectData)data;

            _chest.Inventory = castedData.Inventory;

        }
    }
}
