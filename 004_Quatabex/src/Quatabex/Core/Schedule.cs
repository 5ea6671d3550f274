using System;
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A day plan of an NPC: the paths it follows one after the other, each starting at its own clock time.
    /// A schedule applies on the days of the week it is valid for (every day when none is given).
    /// </summary>
    public class Schedule : MonoBehaviour
    {
        [Tooltip("The days of the week this schedule applies to. Empty: every day.")]
        [SerializeField] private List<DayOfWeek> validDays = new List<DayOfWeek>();

        [Tooltip("The paths of the day, in the order of their start times.")]
        public List<Path> paths = new List<Path>();

        [Header("Runtime Only")]
        [Tooltip("The path being followed; -1 before the first one.")]
        public int curIndex = -1;

        public bool IsValid(DayOfWeek dayOfWeek)
        {
            return paths.Count > 0 && (validDays.Count == 0 || validDays.Contains(dayOfWeek));
        }
    }
}
