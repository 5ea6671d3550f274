/*
 * Decides whether one selection option applies on a given weekday and minute of the day. IsValid
 * rejects the option, in this order, for a non-positive weight, a weekday missing from a non-empty
 * day list, a minute outside the window, or a required blackboard key that is not defined.
 * Otherwise it accepts the option.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// One way a customer can be picked by the spawner: on which days, in which time window, how likely.
    /// </summary>
    [Serializable]
    public class CustomerSelectionOption
    {
        [Tooltip("Only the valid options of the highest priority are candidates.")]
        public int priority;
        [Tooltip("Relative chance among the candidates of the same priority.")]
        public float weight = 1f;
        [Tooltip("Days on which the customer may come. Empty: every day.")]
        public List<DayOfWeek> days = new List<DayOfWeek>();
        [Tooltip("Start of the visiting window, in minutes since midnight.")]
        public int startTotalMinutes = 0;
        [Tooltip("End of the visiting window (excluded), in minutes since midnight.")]
        public int endTotalMinutes = 24 * 60;
        [Tooltip("Optional global blackboard key that must be defined (e.g. set by a quest) for the option to be valid.")]
        public string requiredBlackboardKey;

        public bool IsValid(DayOfWeek dayOfWeek, int totalMinutes)
        {
            if (weight <= 0f)
            {
                return false;
            }

            // A null day list also accepts every day.
            if (days != null && days.Count > 0 && !days.Contains(dayOfWeek))
            {
                return false;
            }

            // A window whose end is before its start spans midnight.
            bool inWindow = startTotalMinutes <= endTotalMinutes
                ? totalMinutes >= startTotalMinutes && totalMinutes < endTotalMinutes
                : totalMinutes >= startTotalMinutes || totalMinutes < endTotalMinutes;
            // With start 1320 and end 120, minute 60 is inside the window and minute 600 is not;
            // equal start and end give an empty window, so the option is never valid.
            if (!inWindow)
            {
                return false;
            }

            // Without a GlobalDataManager instance, an option that names a key is invalid.
            return string.IsNullOrEmpty(requiredBlackboardKey)
                || (GlobalDataManager.Instance && GlobalDataManager.Instance.Blackboard.ContainsKey(requiredBlackboardKey));
        }
    }
}
