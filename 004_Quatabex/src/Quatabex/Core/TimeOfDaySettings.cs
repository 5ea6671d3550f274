using System;
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The clock times at which each <see cref="TimeOfDay"/> begins. A time of day lasts until the next one begins;
    /// the last one of the day carries over midnight until the first one of the next day.
    /// </summary>
    [CreateAssetMenu(fileName = "New Time Of Day Settings", menuName = "Quatabex/Settings/Time Of Day Settings")]
    public class TimeOfDaySettings : ScriptableObject
    {
        [Serializable]
        public class TimeOfDayEntry
        {
            public TimeOfDay timeOfDay;
            public Vector2Int startClockTime;

            public int StartTotalMinutes => startClockTime.x * 60 + startClockTime.y;
        }

        [SerializeField] private List<TimeOfDayEntry> entries = new List<TimeOfDayEntry>
        {
            new TimeOfDayEntry { timeOfDay = TimeOfDay.Morning, startClockTime = new Vector2Int(6, 0) },
            new TimeOfDayEntry { timeOfDay = TimeOfDay.Afternoon, startClockTime = new Vector2Int(12, 0) },
            new TimeOfDayEntry { timeOfDay = TimeOfDay.Evening, startClockTime = new Vector2Int(18, 0) },
            new TimeOfDayEntry { timeOfDay = TimeOfDay.Night, startClockTime = new Vector2Int(21, 0) },
        };

        /// <param name="totalMinutes">Minutes since midnight, in [0;1440[.</param>
        public TimeOfDay GetTimeOfDayGivenClockTime(int totalMinutes)
        {
            TimeOfDayEntry current = null;
            TimeOfDayEntry latest = null;
            foreach (var entry in entries)
            {
                if (latest == null || entry.StartTotalMinutes > latest.StartTotalMinutes)
                    latest = entry;
                if (entry.StartTotalMinutes <= totalMinutes &&
                    (current == null || entry.StartTotalMinutes > current.StartTotalMinutes))
                    current = entry;
            }

            // Before the first start of the day it is still the last time of the previous day
            current ??= latest;
            return current?.timeOfDay ?? default;
        }
    }
}
