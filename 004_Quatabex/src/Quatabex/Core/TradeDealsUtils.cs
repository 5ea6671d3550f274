using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Changes to the trade deals the shop has with vendors.
    /// </summary>
    public static class TradeDealsUtils
    {
        /// <summary>
        /// Sets the vendor's trade deal to the level and unlocks exactly the vendor's perks up to that level.
        /// </summary>
        public static void UnlockTradeDeal(string vendorName, int level)
        {
            var globalData = GlobalDataManager.Instance;
            if (!globalData || globalData.TradeDealsData == null || !globalData.TradeDealsData.ContainsKey(vendorName))
            {
                Debug.LogError("[TradeDealsUtils]: No trade deal with vendor " + vendorName);
                return;
            }

            globalData.TradeDealsData[vendorName].TradeLevel = level;

            if (globalData.TradePerks == null)
            {
                return;
            }
            foreach (TradePerk perk in globalData.TradePerks.Values)
            {
                if (perk != null && string.Equals(perk.vendorName, vendorName, System.StringComparison.OrdinalIgnoreCase))
                {
                    perk.unlocked = perk.level <= level;
                }
            }
        }

        public static int GetTradeLevel(string vendorName)
        {
            var globalData = GlobalDataManager.Instance;
            if (!globalData || globalData.TradeDealsData == null || !globalData.TradeDealsData.ContainsKey(vendorName))
            {
                return 0;
            }
            return globalData.TradeDealsData[vendorName].TradeLevel;
        }
    }
}
