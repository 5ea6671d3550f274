using System;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// One stretch of opening hours of the shop, from a start clock time to an end clock time (hours, minutes).
    /// </summary>
    [Serializable]
    public class ShopOpeningTimeEntry
    {
        public Vector2Int startClockTime = new Vector2Int(10, 0);
        public Vector2Int endClockTime = new Vector2Int(18, 0);

        public int StartTotalMinutes => startClockTime.x * 60 + startClockTime.y;
    }
}
