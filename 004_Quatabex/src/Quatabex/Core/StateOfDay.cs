using System;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A named stretch of the day's routine (waking up, opening hours, evening...), starting at a clock time and
    /// lasting until the next state of day starts.
    /// </summary>
    [Serializable]
    public class StateOfDay
    {
        public string name;
        public Vector2Int startClockTime;

        public int StartTotalMinutes => startClockTime.x * 60 + startClockTime.y;

        public override string ToString() => name;
    }
}
