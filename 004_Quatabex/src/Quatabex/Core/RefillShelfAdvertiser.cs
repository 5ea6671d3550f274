using System.Collections.Generic;
using Quatabex.AI;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Advertises a shelf that runs low to the shop's employees: it remembers the ware the shelf holds and,
    /// while the shelf is under its refill threshold and a crate of that ware exists, offers a
    /// <see cref="RefillShelfAction"/> for it.
    /// </summary>
    public class RefillShelfAdvertiser : MonoBehaviour
    {
        private static readonly List<RefillShelfAdvertiser> ActiveAdvertisers = new List<RefillShelfAdvertiser>();

        [SerializeField] private Shelf shelf;
        [Tooltip("The shelf asks for a refill when it holds at most this share of its capacity.")]
        [SerializeField, Range(0f, 1f)] private float refillThreshold = 0.5f;

        private string _itemId;

        /// <summary>Advertisers of the loaded scenes.</summary>
        public static IReadOnlyList<RefillShelfAdvertiser> All => ActiveAdvertisers;

        public Shelf Shelf => shelf ? shelf : (shelf = GetComponentInParent<Shelf>());

        private void OnEnable()
        {
            ActiveAdvertisers.Add(this);
        }

        private void OnDisable()
        {
            ActiveAdvertisers.Remove(this);
        }

        /// <summary>
        /// Sets the ware the shelf is stocked with, which is the ware refills bring.
        /// </summary>
        public void SetItemId(string itemId)
        {
            _itemId = itemId;
        }

        /// <summary>
        /// True while the shelf is low on its ware and some crate in the shop still holds that ware.
        /// </summary>
        public bool NeedsRefill
        {
            get
            {
                if (string.IsNullOrEmpty(_itemId) || !Shelf || Shelf.capacity <= 0)
                {
                    return false;
                }
                var stack = Shelf.EntityItem ? Shelf.EntityItem.ItemStack : null;
                if (stack != null && stack.Item != null && stack.Item.StringId != _itemId)
                {
                    return false;
                }
                int quantity = stack?.Quantity ?? 0;
                if (quantity > Mathf.FloorToInt(Shelf.capacity * refillThreshold))
                {
                    return false;
                }
                return HasStockInCrates();
            }
        }

        public RefillShelfAction CreateAction()
        {
            return new RefillShelfAction(Shelf) { itemId = _itemId };
        }

        private bool HasStockInCrates()
        {
            var shop = Shop.Instance;
            if (!shop || !shop.crateDictionary.TryGetValue(_itemId, out var crates))
            {
                return false;
            }
            foreach (var crate in crates)
            {
                if (crate && crate != Shelf && !crate.IsEmpty())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
