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
        /// <summary>The clock time (in hours) the truck is due, on the order's day.</summary>
        public float time;
        public int dayCount;
    }
}
