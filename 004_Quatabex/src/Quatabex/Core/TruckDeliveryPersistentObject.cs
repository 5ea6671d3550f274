/*
 * Saves and restores the truck's pending order across scene loads. On save, PopulateData reads the
 * order from the TruckDeliveryManager on the same object and writes its due time, its day and one
 * item id and quantity per batch. On load, LoadDataIntoObject rebuilds an Order from those ids and
 * hands it back to the manager. Both methods rely on the manager reference that InitReferences
 * looks up.
 */
namespace Quatabex.Core
{
    /// <summary>
    /// Keeps the order on its way to the shop while the shop is not loaded (see
    /// <see cref="TruckDeliveryManager.AddOrder"/>). An order due on an earlier day is overdue: the truck comes as soon
    /// as the shop is back.
    /// </summary>
    public class TruckDeliveryPersistentObject : PersistentObject
    {
        private TruckDeliveryManager _truck;

        protected override void InitReferences()
        {
            _truck = GetComponent<TruckDeliveryManager>();
        }

        protected override PersistentObjectData CreateData()
        {
            return new TruckDeliveryPersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            base.PopulateData(data);
            TruckDeliveryPersistentObjectData castedData = (TruckDeliveryPersistentObjectData)data;
            OrderManager.Order order = _truck ? _truck.GetOrder() : null;
            // An order with no batches is saved as no order at all, so LoadDataIntoObject restores
            // nothing for it.
            castedData.hasOrder = order != null && order.Batches.Count > 0;
            if (!castedData.hasOrder)
            {
                return;
            }

            castedData.time = order.time;
            castedData.dayCount = order.day;
            foreach (OrderManager.Batch batch in order.Batches)
            {
                // Batches with no item are left out of the save, because only the item's string id
                // is stored.
                if (batch.Item)
                {
                    castedData.batches.Add(new TruckDeliveryPersistentObjectData.BatchData { itemId = batch.Item.StringId, quantity = batch.Quantity });
                }
            }
        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            base.LoadDataIntoObject(data);
            TruckDeliveryPersistentObjectData castedData = (TruckDeliveryPersistentObjectData)data;
            if (!castedData.hasOrder || castedData.batches == null)
            {
                return;
            }

            // A save from an earlier day gets time 0, so the order is due at once; a save from the
            // same day keeps its hour. For example, an order saved with dayCount 3 and time 14,
            // then loaded on day 5, gets time 0 and keeps day 3.
            var order = new OrderManager.Order
            {
                time = castedData.dayCount < ClockManager.Instance.dayCount ? 0f : castedData.time,
                day = castedData.dayCount
            };
            foreach (TruckDeliveryPersistentObjectData.BatchData batch in castedData.batches)
            {
                // Ids that no longer resolve to a CommercialItem are skipped. The order is still
                // added even if that leaves it with no batches.
                if (ItemDatabase.Instance.GetItem(batch.itemId) is CommercialItem item)
                {
                    order.Batches.Add(new OrderManager.Batch(item, batch.quantity));
                }
            }
            _truck.AddOrder(order);
        }
    }
}
