using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The states of day of the daily routine. A state lasts until the next one starts; the last state of the day
    /// carries over midnight until the first one of the next day.
    /// </summary>
    [CreateAssetMenu(fileName = "New State Of Day Settings", menuName = "Quatabex/Settings/State Of Day Settings")]
    public class StateOfDaySettings : ScriptableObject
    {
        [SerializeField] private List<StateOfDay> statesOfDay = new List<StateOfDay>
        {
            new StateOfDay { name = "WakingUp", startClockTime = new Vector2Int(6, 0) },
            new StateOfDay { name = "BeforeOpening", startClockTime = new Vector2Int(8, 0) },
            new StateOfDay { name = "OpeningHours", startClockTime = new Vector2Int(10, 0) },
            new StateOfDay { name = "AfterClosing", startClockTime = new Vector2Int(18, 0) },
            new StateOfDay { name = "Bedtime", startClockTime = new Vector2Int(22, 0) },
        };

        /// <param name="totalMinutes">Minutes since midnight, in [0;1440[.</param>
        public StateOfDay GetStateOfDayGivenClockTime(int totalMinutes)
        {
            StateOfDay current = null;
            StateOfDay latest = null;
            foreach (var state in statesOfDay)
            {
                if (latest == null || state.StartTotalMinutes > latest.StartTotalMinutes)
                    latest = state;
                if (state.StartTotalMinutes <= totalMinutes &&
                    (current == null || state.StartTotalMinutes > current.StartTotalMinutes))
                    current = state;
            }

            return current ?? latest;
        }
    }
}
