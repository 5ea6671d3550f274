using System;

namespace Quatabex.Core
{
    /// <summary>
    /// A benefit granted by a vendor's trade deal once the deal reaches the perk's level.
    /// </summary>
    [Serializable]
    public class TradePerk
    {
        public string vendorName;
        public int level = 1;
        public string description;
        public bool unlocked;
    }
}
