namespace Quatabex.Core
{
    /// <summary>
    /// Saves the wares on a shelf (or crate) and puts them back when the shelf loads.
    /// </summary>
    public class ShelfPersistentObject : PersistentObject
    {
        private Shelf _shelf;

        protected override void InitReferences()
        {
            _shelf = GetComponent<Shelf>();
        }

        protected override PersistentObjectData CreateData()
        {
            return new ShelfPersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            base.PopulateData(data);
            ShelfPersistentObjectData castedData = (ShelfPersistentObjectData)data;
            castedData.ItemStack = _shelf && !_shelf.IsEmpty() ? _shelf.EntityItem.ItemStack : null;
        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            base.LoadDataIntoObject(data);
            ShelfPersistentObjectData castedData = (ShelfPersistentObjectData)data;

            // No wares saved: the shelf keeps what it has (a crate spawned with its wares saves itself before they
            // are put in).
            if (castedData.ItemStack == null || castedData.ItemStack.IsEmpty)
            {
                return;
            }

            _shelf.RemoveEntityItem();
            _shelf.AddToShelf(castedData.ItemStack, castedData.ItemStack.Quantity, out _, true);
        }
    }
}
