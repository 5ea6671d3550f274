using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The daily loop: when the player gets sleepy and is sent to bed, and where and when the next day starts.
    /// Clock times are (hours, minutes) and must be before midnight.
    /// </summary>
    [CreateAssetMenu(fileName = "New Daily Loop Settings", menuName = "Quatabex/Settings/Daily Loop Settings")]
    public class DailyLoopSettings : ScriptableObject
    {
        [Header("End Of Day")]
        [Tooltip("The player is warned that they are getting sleepy at this time.")]
        public Vector2Int sceneEndAlertTime = new Vector2Int(23, 0);
        [Tooltip("The day ends and the player falls asleep at this time.")]
        public Vector2Int sceneEndTime = new Vector2Int(23, 45);

        [Header("Next Day")]
        public bool increaseDayCount = true;
        public Vector2Int wakingUpStartTime = new Vector2Int(7, 0);
        [Tooltip("The level the player wakes up in.")]
        public string wakeUpLevel = "PlayerCamper";
        [Tooltip("The entry of the wake up level where the player is placed.")]
        public string wakeUpLevelEntry = "Bed";
    }
}
