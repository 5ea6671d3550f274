using System;
using System.Collections.Generic;

namespace Quatabex.Core
{
    [Serializable]
    public class TruckDeliveryPersistentObjectData : PersistentObjectData
    {
        [Serializable]
        public class BatchData
        {
            public string itemId;
            public int quantity;
        }

        public bool hasOrder;
        public List<BatchData> batches = new List<BatchData>();
        /// <summary>The clock time (in hours) the truck was due, on the day the order was saved.</summary>
        public float time;
        public int dayCount;
    }
}
