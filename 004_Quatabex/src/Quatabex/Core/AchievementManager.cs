/*
 * On Awake the singleton loads progress and unlocked ids from a JSON file through FileManager.
 * Reads are served from memory. SetProgress takes the goal from the inspector-defined list and
 * stores progress capped at that goal. At the goal it unlocks the achievement, and after each
 * change it rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Achievement progress: SetProgress raises an achievement's progress, and it unlocks at its goal. Progress
    /// and unlocks belong to the player, not to a save, so they are kept in their own file.
    /// </summary>
    public class AchievementManager : SingletonFindableMonobehavior<AchievementManager>
    {
        [Serializable]
        public class AchievementDefinition
        {
            public string id;
            /// <summary>
            /// Values below 1 are raised to 1 when used.
            /// </summary>
            public int goal = 1;
        }

        [Serializable]
        private class AchievementsData
        {
            public Dictionary<string, int> progress = new();
            public List<string> unlocked = new();
        }

        [SerializeField] private List<AchievementDefinition> achievements = new();
        [SerializeField] private string achievementsFileName = "achievements.json";

        /// <summary>
        /// Empty until Load runs, so early reads return 0 and false.
        /// </summary>
        private AchievementsData _data = new();

        public bool IsUnlocked(string achievementId) => _data.unlocked.Contains(achievementId);

        public int GetProgress(string achievementId) => _data.progress.TryGetValue(achievementId, out int p) ? p : 0;

        protected override void Awake()
        {
            base.Awake();
            Load();
        }

        /// <summary>Progress only goes up; reaching the goal unlocks the achievement once.</summary>
        public void SetProgress(string achievementId, int progress)
        {
            if (string.IsNullOrEmpty(achievementId)) return;

            // Linear search; with duplicate ids the first definition wins.
            var definition = achievements.Find(a => a != null && a.id == achievementId);
            if (definition == null)
            {
                Debug.LogWarning($"[{nameof(AchievementManager)}]: Unknown achievement \"{achievementId}\", taking a goal of 1.");
            }
            int goal = Mathf.Max(1, definition?.goal ?? 1);

            // Example: with stored progress 3, calls with 3 or 2 change nothing and write no file.
            // An unlocked achievement is never touched again.
            if (IsUnlocked(achievementId) || progress <= GetProgress(achievementId)) return;

            // Example: goal 5 and progress 8 store 5 and unlock.
            _data.progress[achievementId] = Mathf.Min(progress, goal);
            if (progress >= goal)
            {
                _data.unlocked.Add(achievementId);
                Debug.Log($"[Achievement] unlocked: {achievementId}");
            }
            Save();
        }

        private void Load()
        {
            // A missing or unreadable file keeps the current data.
            if (!FileManager.FileExists(achievementsFileName) || !FileManager.LoadFromFile(achievementsFileName, out string json)) return;
            try
            {
                _data = JsonConvert.DeserializeObject<AchievementsData>(json) ?? new AchievementsData();
            }
            catch (JsonException e)
            {
                Debug.LogError($"[{nameof(AchievementManager)}]: Could not read {achievementsFileName}: {e.Message}");
                _data = new AchievementsData();
            }
            // A file holding null for either field would otherwise make later lookups throw.
            _data.progress ??= new Dictionary<string, int>();
            _data.unlocked ??= new List<string>();
        }

        private void Save()
        {
            FileManager.WriteToFile(achievementsFileName, JsonConvert.SerializeObject(_data, Formatting.Indented));
        }
    }
}
