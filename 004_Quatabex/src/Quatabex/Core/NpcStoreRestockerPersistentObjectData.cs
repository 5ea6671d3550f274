/*
 * Save record of a restocker's item name, stock and day, where day starts at -1.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class NpcStoreRestockerPersistentObjectData : PersistentObjectData
    {
        public string itemName;
        public int stock;
        public int day = -1;
    }
}
