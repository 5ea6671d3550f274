using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Builds customers' shopping lists from the wares the shop has unlocked. The more different wares the shop
    /// offers, the longer the lists get (see <see cref="ShoppingListScale"/>); vendor posters add a chance for the
    /// vendor's wares to appear.
    /// </summary>
    public static class ShoppingListGenerator
    {
        /// <summary>Number of wares unlocked at the start of the game; lists have their base length there.</summary>
        public const int BaseWareCount = 5;
        /// <summary>Extra list length per ware unlocked beyond the base ones (as a share of the base length).</summary>
        public const float ScalePerWare = 0.04f;
        public const float MaxScale = 2f;

        public const int MinEntries = 1;
        public const int MaxEntries = 3;
        public const int MaxQuantityPerEntry = 3;

        /// <summary>
        /// The length factor of shopping lists for a number of unlocked wares (1 at the base count, at most
        /// <see cref="MaxScale"/>); asPercentage gives the extra length in percent instead (0 at the base count).
        /// </summary>
        public static float ShoppingListScale(int uniqueWares, bool asPercentage)
        {
            float scale = Mathf.Clamp(1f + (uniqueWares - BaseWareCount) * ScalePerWare, 1f, MaxScale);
            return asPercentage ? (scale - 1f) * 100f : scale;
        }

        /// <summary>
        /// The unlocked wares customers may put on their lists.
        /// </summary>
        public static List<CommercialItem> GetListableWares()
        {
            var globalData = GlobalDataManager.Instance;
            var database = ItemDatabase.Instance;
            if (!globalData || !database)
            {
                return new List<CommercialItem>();
            }
            return globalData.AvailableItemsId
                .Select(id => database.GetItem(id))
                .OfType<CommercialItem>()
                .Where(item => item.AvailableOnShoppingLists)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Adds a fresh selection of wanted wares to the list and returns the number of entries added.
        /// </summary>
        public static int Populate(ShoppingList shoppingList, System.Random random = null)
        {
            if (shoppingList == null)
            {
                return 0;
            }
            random ??= new System.Random(System.Guid.NewGuid().GetHashCode());

            var wares = GetListableWares();
            if (wares.Count == 0)
            {
                return 0;
            }

            var vendorChances = PosterManager.Instance ? PosterManager.Instance.ShoppingListModifier() : new Dictionary<string, List<int>>();
            var regular = wares.Where(w => w.Vendor == VendorName.None).ToList();
            var chosen = new List<CommercialItem>();

            // Vendor wares only come up through the vendor's posters: each poster adds its chance.
            foreach (var ware in wares.Where(w => w.Vendor != VendorName.None))
            {
                if (vendorChances.TryGetValue(ware.Vendor.ToString().ToLower(), out var chances) && random.Next(100) < chances.Sum())
                {
                    chosen.Add(ware);
                }
            }

            float scale = ShoppingListScale(wares.Count, false);
            int entries = Mathf.RoundToInt(random.Next(MinEntries, MaxEntries + 1) * scale);
            entries = Mathf.Clamp(entries, MinEntries, regular.Count + chosen.Count);
            var pool = new List<CommercialItem>(regular);
            while (chosen.Count < entries && pool.Count > 0)
            {
                int index = random.Next(pool.Count);
                chosen.Add(pool[index]);
                pool.RemoveAt(index);
            }

            foreach (var ware in chosen)
            {
                shoppingList.AddWantedItem(ware, random.Next(1, MaxQuantityPerEntry + 1));
            }
            return chosen.Count;
        }
    }
}
