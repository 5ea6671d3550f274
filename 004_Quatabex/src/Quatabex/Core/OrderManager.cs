using System;
using System.Collections.Generic;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Holds the player's ware order (the cart of the ordering program) and hands confirmed orders to the
    /// truck delivery. Wares are ordered in crates of <see cref="crateSize"/> units.
    /// </summary>
    public class OrderManager : SingletonFindableMonobehavior<OrderManager>
    {
        public const int crateSize = 20;
        public const int maxQuantityPerWare = 100;
        public const int maxCratesPerDelivery = 26;

        public enum ShippingTime
        {
            Standard,
            Express
        }

        /// <summary>
        /// A quantity (in units, a multiple of the crate size) of one ware.
        /// </summary>
        [Serializable]
        public class Batch
        {
            public CommercialItem Item;
            public int Quantity;

            public Batch()
            {
            }

            public Batch(CommercialItem item, int quantity)
            {
                Item = item;
                Quantity = quantity;
            }
        }

        /// <summary>
        /// A number of placeables (shelves, fridges...) delivered by the truck.
        /// </summary>
        [Serializable]
        public class PlaceableBatch
        {
            public PlaceableItem Item;
            public int Quantity;

            public PlaceableBatch()
            {
            }

            public PlaceableBatch(PlaceableItem item, int quantity)
            {
                Item = item;
                Quantity = quantity;
            }
        }

        [Serializable]
        public class Order
        {
            public List<Batch> Batches = new List<Batch>();
            public List<PlaceableBatch> PlaceableBatches = new List<PlaceableBatch>();
            /// <summary>The clock time (in hours) at which the truck arrives.</summary>
            public float time;
            /// <summary>The day the truck is due on (the day of the confirmation).</summary>
            public int day;
            public ShippingTime shippingTime;
        }

        [Header("Shipping")]
        [SerializeField] private float standardShippingHours = 2f;
        [SerializeField] private float expressShippingHours = 0.5f;
        [SerializeField] private int expressShippingFee = 25;
        [SerializeField] private float latestArrivalTime = 23.5f;

        [Header("References")]
        [SerializeField] private IntVariable playerMoney;

        public ShippingTime shippingTime = ShippingTime.Standard;

        /// <summary>Raised with each order the player confirms, before it is handed to the truck.</summary>
        public event Action<Order> OrderConfirmed;

        private Order _order = new Order();
        private readonly Dictionary<CommercialItem, int> _stock = new Dictionary<CommercialItem, int>();

        public int crateCount
        {
            get
            {
                int units = 0;
                foreach (var batch in _order.Batches)
                {
                    units += Mathf.Max(0, batch.Quantity);
                }
                return units / crateSize;
            }
        }

        public Order GetOrder() => _order;

        public int QuantityInOrder(CommercialItem item)
        {
            var batch = FindBatch(item);
            return batch?.Quantity ?? 0;
        }

        /// <summary>
        /// Adds one crate of the ware to the order and returns the quantity of that ware now in the order.
        /// </summary>
        public int AddItem(CommercialItem item)
        {
            if (item == null)
            {
                return 0;
            }
            var batch = FindBatch(item);
            if (batch == null)
            {
                batch = new Batch(item, 0);
                _order.Batches.Add(batch);
            }
            if (batch.Quantity + crateSize <= maxQuantityPerWare)
            {
                batch.Quantity += crateSize;
            }
            return batch.Quantity;
        }

        /// <summary>
        /// Removes one crate of the ware from the order and returns the quantity left (0 removes the batch).
        /// </summary>
        public int RemoveItem(CommercialItem item)
        {
            var batch = FindBatch(item);
            if (batch == null)
            {
                return 0;
            }
            batch.Quantity = Mathf.Max(0, batch.Quantity - crateSize);
            if (batch.Quantity == 0)
            {
                _order.Batches.Remove(batch);
            }
            return batch.Quantity;
        }

        public int GetBatchPrice(Batch batch)
        {
            if (batch == null || batch.Item == null || batch.Quantity <= 0)
            {
                return 0;
            }
            return batch.Quantity * batch.Item.PlayerPurchasePrice - TypeDiscount(batch.Item);
        }

        /// <summary>
        /// What the order costs, the express fee included.
        /// </summary>
        public int GetPriceTotal()
        {
            int total = 0;
            foreach (var batch in _order.Batches)
            {
                total += GetBatchPrice(batch);
            }
            if (total > 0 && shippingTime == ShippingTime.Express)
            {
                total += expressShippingFee;
            }
            return total;
        }

        /// <summary>
        /// What selling all ordered wares at the customer price would earn over their cost.
        /// </summary>
        public int GetTotalProfit()
        {
            int profit = 0;
            foreach (var batch in _order.Batches)
            {
                if (batch.Item == null || batch.Quantity <= 0)
                {
                    continue;
                }
                profit += batch.Quantity * (batch.Item.CustomerPurchasePrice - batch.Item.PlayerPurchasePrice) + TypeDiscount(batch.Item);
            }
            return profit;
        }

        /// <summary>
        /// Units of the ware the player owns, as counted by the last <see cref="CountStock"/>.
        /// </summary>
        public int GetStockAmount(CommercialItem item)
        {
            if (item == null)
            {
                return 0;
            }
            return _stock.TryGetValue(item, out int amount) ? amount : 0;
        }

        /// <summary>
        /// Counts the wares on shelves, in crates and fridges of the loaded scenes and in the player's inventory.
        /// </summary>
        public void CountStock()
        {
            _stock.Clear();
            foreach (var shelf in FindObjectsOfType<Shelf>())
            {
                if (shelf.EntityItem && shelf.EntityItem.ItemStack != null)
                {
                    AddStock(shelf.EntityItem.ItemStack.Item, shelf.EntityItem.ItemStack.Quantity);
                }
            }
            foreach (var fridge in FindObjectsOfType<Fridge>())
            {
                if (fridge.ItemStack != null)
                {
                    AddStock(fridge.ItemStack.Item, fridge.ItemStack.Quantity);
                }
            }

            var player = PlayerController.Instance;
            if (player && player.InventoryHolder != null)
            {
                IInventory inventory = player.InventoryHolder.Inventory;
                if (inventory != null)
                {
                    foreach (var item in new List<CommercialItem>(AllKnownWares()))
                    {
                        AddStock(item, inventory.GetItemCount(item));
                    }
                }
            }
        }

        /// <summary>
        /// Sets the arrival time of the cart from the selected shipping time.
        /// </summary>
        public void SwitchShippingTime()
        {
            _order.shippingTime = shippingTime;
            _order.time = ComputeArrivalTime(shippingTime);
            _order.day = ClockManager.Instance ? ClockManager.Instance.dayCount : 0;
        }

        /// <summary>
        /// Pays for the order and sends it to the truck. Fails on an empty cart, while a delivery is under way,
        /// or when the player cannot afford it.
        /// </summary>
        public bool ComfirmOrder()
        {
            if (_order.Batches.Count == 0 || crateCount == 0)
            {
                return false;
            }

            var truck = TruckDeliveryManager.Instance;
            if (!truck || truck.deliveriesDisabled || truck.IsDeliveryInProgress())
            {
                return false;
            }

            if (crateCount + truck.cratesInTruck > maxCratesPerDelivery)
            {
                return false;
            }

            int price = GetPriceTotal();
            if (playerMoney != null)
            {
                if (price > playerMoney.Value)
                {
                    return false;
                }
                playerMoney.Value -= price;
            }

            SwitchShippingTime();
            var confirmed = _order;
            _order = new Order();
            OrderConfirmed?.Invoke(confirmed);
            truck.AddOrder(confirmed);
            Debug.Log($"[OrderManager]: Order of {confirmed.Batches.Count} wares confirmed for {price}, arriving at {confirmed.time:0.00}h");
            return true;
        }

        public void CancelOrder()
        {
            _order = new Order();
        }

        private float ComputeArrivalTime(ShippingTime shipping)
        {
            float now = ClockManager.Instance ? ClockManager.Instance.ClockTime : 0f;
            float hours = shipping == ShippingTime.Express ? expressShippingHours : standardShippingHours;
            return Mathf.Min(now + hours, latestArrivalTime);
        }

        private Batch FindBatch(CommercialItem item)
        {
            foreach (var batch in _order.Batches)
            {
                if (batch.Item == item)
                {
                    return batch;
                }
            }
            return null;
        }

        private void AddStock(Item item, int amount)
        {
            if (item is CommercialItem commercial && amount > 0)
            {
                _stock.TryGetValue(commercial, out int current);
                _stock[commercial] = current + amount;
            }
        }

        private IEnumerable<CommercialItem> AllKnownWares()
        {
            var globalData = GlobalDataManager.Instance;
            var database = ItemDatabase.Instance;
            if (!globalData || !database)
            {
                yield break;
            }
            foreach (var id in globalData.AvailableItemsId)
            {
                if (database.GetItem(id) is CommercialItem commercial)
                {
                    yield return commercial;
                }
            }
        }

        private static int TypeDiscount(CommercialItem item)
        {
            var helper = SingletonFindableMonobehavior<CommercialItemTypeHelper>.Instance;
            return helper ? helper.CalculateTypeDiscount(item.Type) : 0;
        }
    }
}
