using System;
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Opening hours of the shop per weekday and the lead times of the opening/closing notifications.
    /// </summary>
    [CreateAssetMenu(fileName = "ShopSettings.asset", menuName = "Quatabex/Shop Settings")]
    public class ShopSettings : ScriptableObject
    {
        [Serializable]
        public class DayOpeningTimes
        {
            public DayOfWeek day;
            public List<ShopOpeningTimeEntry> entries = new List<ShopOpeningTimeEntry>();
        }

        [Header("Opening Hours")]
        [SerializeField] private List<DayOpeningTimes> openingTimes = new List<DayOpeningTimes>();

        [Header("Notifications")]
        public int aboutToOpenNotificationMinutes = 30;
        public int aboutToCloseNotificationMinutes = 30;
        public int forgotToOpenNotificationMinutes = 60;

        private static int EndTotalMinutes(ShopOpeningTimeEntry entry) => entry.endClockTime.x * 60 + entry.endClockTime.y;

        /// <summary>
        /// Today's entries, sorted by their start.
        /// </summary>
        private List<ShopOpeningTimeEntry> GetEntries(DayOfWeek day)
        {
            var result = new List<ShopOpeningTimeEntry>();
            foreach (var dayTimes in openingTimes)
            {
                if (dayTimes != null && dayTimes.day == day && dayTimes.entries != null)
                {
                    foreach (var entry in dayTimes.entries)
                    {
                        if (entry != null)
                        {
                            result.Add(entry);
                        }
                    }
                }
            }
            result.Sort((a, b) => a.StartTotalMinutes.CompareTo(b.StartTotalMinutes));
            return result;
        }

        /// <summary>
        /// True when the given time lies inside one of the day's opening periods; closingTimeMinutes is then the
        /// end of that period in minutes since midnight, else -1.
        /// </summary>
        public bool CanBeOpen(DayOfWeek day, int hours, int minutes, out int closingTimeMinutes)
        {
            int now = hours * 60 + minutes;
            foreach (var entry in GetEntries(day))
            {
                int end = EndTotalMinutes(entry);
                if (now >= entry.StartTotalMinutes && now < end)
                {
                    closingTimeMinutes = end;
                    return true;
                }
            }
            closingTimeMinutes = -1;
            return false;
        }

        /// <summary>
        /// True while the day's first opening period has not started yet.
        /// </summary>
        public bool BeforeOpenTime(DayOfWeek day, int hours, int minutes)
        {
            var entries = GetEntries(day);
            return entries.Count > 0 && hours * 60 + minutes < entries[0].StartTotalMinutes;
        }

        /// <summary>
        /// The current or next opening period of the day (the first one that has not ended at the given time),
        /// or null when there is none left today.
        /// </summary>
        public ShopOpeningTimeEntry GetNextOpeningTimeEntry(DayOfWeek day, int hours, int minutes)
        {
            int now = hours * 60 + minutes;
            foreach (var entry in GetEntries(day))
            {
                if (EndTotalMinutes(entry) > now)
                {
                    return entry;
                }
            }
            return null;
        }
    }
}
