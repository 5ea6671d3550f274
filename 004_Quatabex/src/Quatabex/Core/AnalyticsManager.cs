using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Records gameplay telemetry events (end of day, quest progress...): each event is appended as one JSON line
    /// to a log file in the persistent data folder, with the session time it happened at.
    /// </summary>
    public class AnalyticsManager : SingletonFindableMonobehavior<AnalyticsManager>
    {
        [SerializeField] private bool analyticsEnabled = true;
        [SerializeField] private string logFileName = "analytics.jsonl";
        [SerializeField] private bool logToConsole = true;

        public int EventsSent { get; private set; }

        public string LogFilePath => System.IO.Path.Combine(Application.persistentDataPath, logFileName);

        public void Send(string eventName, Dictionary<string, object> data)
        {
            if (!analyticsEnabled || string.IsNullOrEmpty(eventName))
            {
                return;
            }

            var record = new Dictionary<string, object>
            {
                { "event", eventName },
                { "sessionTime", Time.realtimeSinceStartup },
                { "data", data ?? new Dictionary<string, object>() },
            };
            string json = JsonConvert.SerializeObject(record);

            try
            {
                Directory.CreateDirectory(Application.persistentDataPath);
                File.AppendAllText(LogFilePath, json + "\n");
            }
            catch (IOException e)
            {
                Debug.LogError($"[{nameof(AnalyticsManager)}] Could not write event {eventName}: {e.Message}");
                return;
            }

            EventsSent++;
            if (logToConsole)
            {
                Debug.Log($"[{nameof(AnalyticsManager)}] {json}");
            }
        }
    }
}
