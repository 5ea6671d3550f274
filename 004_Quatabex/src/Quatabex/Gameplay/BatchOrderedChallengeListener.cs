using System.Linq;
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Gameplay
{
    /// <summary>
    /// Counts, for its challenge, the crates of one ware ordered for delivery: each new order handed to the
    /// truck is counted once; the tutorial's deliveries are not orders. The ware is one the ordering app sells (of no vendor).
    /// </summary>
    public class BatchOrderedChallengeListener : ChallengeListener
    {
        public CommercialItem specificItem;

        private OrderManager.Order _lastCountedOrder;

        public override string WhatIsCounted()
        {
            return specificItem == null ? "" : specificItem.ItemName;
        }

        public override void Randomize()
        {
            var wares = SingletonFindableMonobehavior<GlobalDataManager>.Instance.AvailableItemsId
                .Select(id => SingletonScriptableObject<ItemDatabase>.Instance.GetItem(id))
                .OfType<CommercialItem>().Where(item => item.Vendor == VendorName.none)
                .ToArray();
            specificItem = wares.Length == 0 ? null : wares[Random.Range(0, wares.Length)];
        }

        private void OnEnable()
        {
            // An order already waiting for the truck (e.g. from a loaded save) was counted before.
            var truck = SingletonFindableMonobehavior<TruckDeliveryManager>.Instance;
            _lastCountedOrder = truck ? truck.GetOrder() : null;
        }

        private void Update()
        {
            var truck = SingletonFindableMonobehavior<TruckDeliveryManager>.Instance;
            if (!truck || !_challenge || specificItem == null) return;

            var order = truck.GetOrder();
            if (order == null || order == _lastCountedOrder || order == truck.tutorialCratesOrder || order == truck.tutorialShelvesOrder) return;
            _lastCountedOrder = order;

            int crates = order.Batches.Where(b => b.Item == specificItem).Sum(b => b.Quantity / OrderManager.crateSize);
            if (crates > 0) _challenge.IncreaseCount(crates);
        }
    }
}
