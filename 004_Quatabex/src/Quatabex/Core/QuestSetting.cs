/*
 * Authoring data for one quest, edited as an asset: its lookup id, localized name, main-quest
 * flag, stages with log entries, and objectives with localized text and an optional flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    /// <summary>A quest: its id (used by the dialogue commands), name, stages with their log entries, and objectives.</summary>
    [CreateAssetMenu(fileName = "New Quest", menuName = "Quatabex/Quests/Quest Setting")]
    public class QuestSetting : ScriptableObject
    {
        /// <summary>
        /// The quest system finds quests by comparing this string and takes the first match, so an
        /// earlier quest with the same id shadows a later one.
        /// </summary>
        public string id;
        public LocalizedString questNameRef = new();
        public bool isMainQuest;
        public List<QuestStage> stages = new();
        public List<QuestObjective> objectives = new();

        [Serializable]
        public class QuestStage
        {
            public int stageId;
            public LocalizedString logEntryRef = new();
        }

        [Serializable]
        public class QuestObjective
        {
            [Tooltip("The number the dialogue command quest_set_objective uses for this objective.")]
            public int objectiveId;
            public LocalizedString objectiveTextRef = new();
            public bool isOptional;
        }
    }
}
