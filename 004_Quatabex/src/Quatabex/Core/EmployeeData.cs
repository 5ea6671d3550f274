using System;

namespace Quatabex.Core
{
    [Serializable]
    public class EmployeeData : PersistentObjectData
    {
        public InventoryBasic Inventory;

        // only store money in PaycheckController for now
        // this class is mostly so that inventory can be stored
    }
}
