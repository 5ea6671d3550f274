/*
 * Sends a questProgress analytics event each time a quest stage update is raised. Each update
 * starts its own coroutine, which waits eventWaitTime seconds and then reads the quest's stage and
 * status from the quest system, along with the day and the clock time in hours.
 */
using ScriptableObjectArchitecture;
using Quatabex.Core;
using System.Collections;
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

// when questStage updates, send the new stage
public class QuestProgressTelemetry : MonoBehaviour
{
    [SerializeField]
    private QuestSystem questSystem;
    [SerializeField]
    private QuestSettingGameEvent questStageUpdatedGameEvent;
    [SerializeField]
    private float eventWaitTime = 0.5f;


    public void OnEnable()
    {
        questStageUpdatedGameEvent.AddListener(CorutineStarter);
    }
    private void OnDisable()
    {
        questStageUpdatedGameEvent.RemoveListener(CorutineStarter);
    }
    private void CorutineStarter(QuestSetting q)
    {
        StartCoroutine(WaitThenSendTelemetry(q));
    }
    private IEnumerator WaitThenSendTelemetry(QuestSetting q)
    {
        // Stage and status are read after the delay, not when the event is raised, so they reflect
        // any changes made during the wait; overlapping updates each send their own event.
        yield return new WaitForSeconds(eventWaitTime);
        AnalyticsManager analyticsManager = SingletonFindableMonobehavior<AnalyticsManager>.Instance;

        string eventName = "questProgress";
        Dictionary<string, object> data = new Dictionary<string, object>();
        data.Add("questIDStr", q.id);
        data.Add("Day", SingletonFindableMonobehavior<ClockManager>.Instance.dayCount);
        data.Add("ClockTime", SingletonFindableMonobehavior<ClockManager>.Instance.NormalizedClockTime * 24);
        data.Add("stage", questSystem.GetQuestStage(q));
        data.Add("progress", questSystem.GetQuestStatus(q).ToString());


        analyticsManager.Send(eventName, data);
    }


}
