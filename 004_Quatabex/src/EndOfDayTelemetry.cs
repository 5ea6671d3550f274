/*
 * Sends an endOfDay analytics event each time the end-of-day game event is raised while this
 * component is enabled. The payload holds the day count, clock time in hours, player money and the
 * sleep type name.
 */
using ScriptableObjectArchitecture;
using Quatabex.Core;
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

public class EndOfDayTelemetry : MonoBehaviour
{
    public int moneyGained = 0;
    public int moneySpend = 0;
    [SerializeField] private IntVariable PlayerMoney;
    public GameEvent endOfDayGameEvent;

    // when the day ends, send telementry
    public void OnEnable()
    {
        endOfDayGameEvent.AddListener(SendTelemetry);
    }

    private void OnDisable()
    {
        endOfDayGameEvent.RemoveListener(SendTelemetry);
    }
    /// <summary>
    /// Public, so it can also be called directly without the event.
    /// </summary>
    public void SendTelemetry() 
    {
        AnalyticsManager analyticsManager = SingletonFindableMonobehavior<AnalyticsManager>.Instance;

        string eventName = "endOfDay";
        Dictionary<string, object> data = new Dictionary<string,object>();
        data.Add("Day", SingletonFindableMonobehavior<ClockManager>.Instance.dayCount);
        // Normalized time is scaled to hours, so 0.75 becomes 18.
        data.Add("ClockTime", SingletonFindableMonobehavior<ClockManager>.Instance.NormalizedClockTime*24);
        data.Add("Money", PlayerMoney.Value);
        data.Add("sleepType", SingletonFindableMonobehavior<DailyLoopHandler>.Instance.sleepType.ToString());


        analyticsManager.Send(eventName, data);
    }
}
