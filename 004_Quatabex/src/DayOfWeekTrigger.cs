/*
 * Fires one of two inspector events, depending on whether today's weekday is in the valid list,
 * each time the component is enabled.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using System;
using Quatabex.Core;
using Quatabex.Utility;

public class DayOfWeekTrigger : MonoBehaviour
{
    
    [Header("Day of week setting")]
    [SerializeField]
    List<DayOfWeek> validDays;


    [Header("Events")]
    [SerializeField]
    UnityEvent onValidDay;

    [SerializeField]
    UnityEvent onInvalidDay;

    /// <summary>
    /// Remembers which event fired last, so onValidDay fires on the first valid check and
    /// onInvalidDay fires only after a valid one; repeated checks in the same state fire nothing.
    /// </summary>
    private bool _hasTriggeredForCurrentState = false;

    private void OnEnable()
    {
        CheckDay();
    }


    /// <summary>
    /// Checks if the current day of the week is one of the valid days
    /// </summary>
    private void CheckDay()
    {
        if (SingletonFindableMonobehavior<ClockManager>.Instance == null)
        {
            return;
        }

        bool isValidDay = validDays.Contains(SingletonFindableMonobehavior<ClockManager>.Instance.DayOfWeek);
        
        if (isValidDay && !_hasTriggeredForCurrentState)
        {
            onValidDay.Invoke();
            _hasTriggeredForCurrentState = true;
        }
        else if (!isValidDay && _hasTriggeredForCurrentState)
        {
            onInvalidDay.Invoke();
            _hasTriggeredForCurrentState = false;
        }                            
    }
}
