/*
 * Serializable record of one placed poster's effect: its ids and expiry day.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class PosterEffect
    {
        public string uniqueID;
        public string posterID;
        public int decayDay;
    }
}
