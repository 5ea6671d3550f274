/*
 * Holds the runtime state of every listed quest, keyed by quest id: status, stage, objective
 * statuses and a change stamp. The public setters look the quest up, update its state, stamp it
 * from a shared counter and raise the matching game event. Readers create a default state on first
 * access for any known id. The asset registers itself with the persistence system on first use. As
 * a savable it writes its state to a separate JSON file named after the save file, and reads it
 * back on load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The state of every quest: status, stage, objective statuses and when each was last updated (for the
    /// planner's "new" marks). Dialogue commands drive it; each change raises its game event. The state is
    /// written next to the save file ("Quests" + save file name).
    /// </summary>
    [CreateAssetMenu(fileName = "New Quest System", menuName = "Quatabex/Systems/Quest System")]
    public class QuestSystem : ScriptableObject, ISavable
    {
        [Header("Quests")]
        [SerializeField] private List<QuestSetting> quests = new();

        [Header("Game Events")]
        [SerializeField] private QuestSettingGameEvent questStatusUpdatedGameEvent;
        [SerializeField] private QuestSettingGameEvent questStageUpdatedGameEvent;
        [SerializeField] private QuestObjectiveUpdatedArgsGameEvent questObjectiveUpdatedGameEvent;

        [Header("References")]
        [SerializeField] private PersistenceSystem persistenceSystem;

        /// <summary>
        /// Filled lazily by TryGetState; only ids of quests in the list ever get an entry, each
        /// starting Undiscovered at stage 0 with no objectives.
        /// </summary>
        private Dictionary<string, QuestState> _states = new();
        /// <summary>
        /// Pre-incremented on every change, so the first change after a new game is stamped 1 and
        /// later ones get larger numbers; it is saved so the order survives loading.
        /// </summary>
        private int _updateCounter;
        private QuestSetting _trackedQuest;
        /// <summary>
        /// The persistence system this asset is currently registered with; a changed reference
        /// moves the registration instead of adding a second one.
        /// </summary>
        private PersistenceSystem _registeredWith;

        [Serializable]
        private class QuestState
        {
            public QuestStatus status = QuestStatus.Undiscovered;
            public int stage;
            public int lastUpdateId = -1;
            public Dictionary<int, ObjectiveStatus> objectives = new();
        }

        [Serializable]
        private class QuestSaveData
        {
            public Dictionary<string, QuestState> quests = new();
            public int updateCounter;
            public string trackedQuestId;
        }

        /// <summary>The quest shown on the HUD.</summary>
        public QuestSetting trackedQuest
        {
            get { EnsureRegistered(); return _trackedQuest; }
            set { EnsureRegistered(); _trackedQuest = value; }
        }

        /// <summary>All the quests this system knows.</summary>
        public IReadOnlyList<QuestSetting> TrackedQuests
        {
            get { EnsureRegistered(); return quests; }
        }

        private void OnEnable()
        {
            EnsureRegistered();
        }

        // ScriptableObjects have no scene to register from: done on first use once the reference is set.
        private void EnsureRegistered()
        {
            if (!persistenceSystem || _registeredWith == persistenceSystem) return;
            if (_registeredWith) _registeredWith.UnregisterSavable(this);
            persistenceSystem.RegisterSavable(this);
            _registeredWith = persistenceSystem;
        }

        public QuestStatus GetQuestStatus(QuestSetting quest) => quest ? GetQuestStatus(quest.id) : QuestStatus.Undiscovered;

        public QuestStatus GetQuestStatus(string questId)
        {
            // Unknown or empty ids read as Undiscovered; an unknown non-empty id also logs an
            // error.
            return TryGetState(questId, out var state) ? state.status : QuestStatus.Undiscovered;
        }

        public int GetQuestStage(QuestSetting quest) => quest ? GetQuestStage(quest.id) : 0;

        public int GetQuestStage(string questId)
        {
            return TryGetState(questId, out var state) ? state.stage : 0;
        }

        public ObjectiveStatus GetObjectiveStatus(QuestSetting quest, int objectiveId)
        {
            if (!quest || !TryGetState(quest.id, out var state)) return ObjectiveStatus.NotDiscovered;
            // An objective never set reads as NotDiscovered, even when the quest itself is in
            // progress.
            return state.objectives.TryGetValue(objectiveId, out var status) ? status : ObjectiveStatus.NotDiscovered;
        }

        /// <summary>The number of the quest's latest change, -1 if it never changed; later changes have larger numbers.</summary>
        public int GetLastUpdateId(QuestSetting quest)
        {
            return quest && TryGetState(quest.id, out var state) ? state.lastUpdateId : -1;
        }

        public void StartQuest(string questId)
        {
            if (!TryGetQuest(questId, out var quest, out var state)) return;
            // Only a quest already in progress is refused; a completed or cancelled one goes back
            // to InProgress.
            if (state.status == QuestStatus.InProgress)
            {
                Debug.LogWarning($"[{nameof(QuestSystem)}]: Quest {questId} is already in progress.");
                return;
            }
            SetStatus(quest, state, QuestStatus.InProgress);
        }

        /// <summary>Sets the stage; a quest not started yet starts with it.</summary>
        public void SetQuestStage(string questId, int stage)
        {
            if (!TryGetQuest(questId, out var quest, out var state)) return;
            if (state.status == QuestStatus.Undiscovered)
            {
                // Starting here raises the status event and uses one stamp, and the stage then
                // takes another: with the counter at 4, the status change gets 5 and the stage 6.
                SetStatus(quest, state, QuestStatus.InProgress);
            }

            state.stage = stage;
            state.lastUpdateId = ++_updateCounter;
            Debug.Log($"[Quest] {questId} stage {stage}");
            if (questStageUpdatedGameEvent) questStageUpdatedGameEvent.Raise(quest);
        }

        public void CompleteQuest(string questId)
        {
            if (TryGetQuest(questId, out var quest, out var state)) SetStatus(quest, state, QuestStatus.Completed);
        }

        public void CancelQuest(string questId)
        {
            if (TryGetQuest(questId, out var quest, out var state)) SetStatus(quest, state, QuestStatus.Cancelled);
        }

        public void SetObjectiveStatus(string questId, int objectiveId, ObjectiveStatus status)
        {
            if (!TryGetQuest(questId, out var quest, out var state)) return;
            // The id must be declared among the quest's objectives; otherwise the state stays
            // unchanged and no event is raised.
            if (quest.objectives.All(o => o.objectiveId != objectiveId))
            {
                Debug.LogError($"[{nameof(QuestSystem)}]: Quest {questId} has no objective {objectiveId}.");
                return;
            }

            state.objectives[objectiveId] = status;
            state.lastUpdateId = ++_updateCounter;
            Debug.Log($"[Quest] {questId} objective {objectiveId}: {status}");
            if (questObjectiveUpdatedGameEvent)
            {
                questObjectiveUpdatedGameEvent.Raise(new QuestObjectiveUpdatedArgs(quest, objectiveId, status));
            }
        }

        private void SetStatus(QuestSetting quest, QuestState state, QuestStatus status)
        {
            // There is no check against the current status: setting the same status again still
            // takes a new stamp and raises the event.
            state.status = status;
            state.lastUpdateId = ++_updateCounter;
            Debug.Log($"[Quest] {quest.id}: {status}");
            if (questStatusUpdatedGameEvent) questStatusUpdatedGameEvent.Raise(quest);
        }

        private bool TryGetState(string questId, out QuestState state)
        {
            EnsureRegistered();
            state = null;
            // An empty id fails silently; a non-empty unknown id fails with a logged error.
            if (string.IsNullOrEmpty(questId)) return false;
            if (FindQuest(questId) == null)
            {
                Debug.LogError($"[{nameof(QuestSystem)}]: Unknown quest: {questId}.");
                return false;
            }
            if (!_states.TryGetValue(questId, out state))
            {
                // Reading creates the entry too, so a quest that was only queried appears in the
                // saved dictionary with default values.
                state = new QuestState();
                _states[questId] = state;
            }
            return true;
        }

        private bool TryGetQuest(string questId, out QuestSetting quest, out QuestState state)
        {
            quest = FindQuest(questId);
            if (!TryGetState(questId, out state)) return false;
            // Callers need both results: the setting for events and objective checks, and the
            // state to modify.
            return quest != null;
        }

        private QuestSetting FindQuest(string questId)
        {
            // Null entries in the list are skipped, and with duplicate ids the earliest wins.
            return quests.FirstOrDefault(q => q && q.id == questId);
        }

        private static string QuestsFileName
        {
            get
            {
                var globals = SingletonFindableMonobehavior<GlobalDataManager>.Instance;
                // A save file name of Slot1 gives QuestsSlot1; no GlobalDataManager or a blank
                // name gives null, which makes saving and loading do nothing.
                return globals && !string.IsNullOrWhiteSpace(globals.SaveFileName) ? "Quests" + globals.SaveFileName : null;
            }
        }

        public void InitializeNewGameData()
        {
            _states = new Dictionary<string, QuestState>();
            _updateCounter = 0;
            _trackedQuest = null;
        }

        public void PopulateSaveData(SaveData saveData)
        {
            // The quest state goes to its own file through FileManager rather than into the passed
            // SaveData.
            string fileName = QuestsFileName;
            if (fileName == null) return;

            // The tracked quest is stored by id and resolved again through FindQuest on load.
            var data = new QuestSaveData
            {
                quests = _states,
                updateCounter = _updateCounter,
                trackedQuestId = _trackedQuest ? _trackedQuest.id : null
            };
            if (!FileManager.WriteToFile(fileName, JsonConvert.SerializeObject(data, Formatting.Indented)))
            {
                Debug.LogError($"[{nameof(QuestSystem)}]: Could not write {fileName}.");
            }
        }

        public void LoadFromSaveData(SaveData saveData)
        {
            // Resetting first means a missing, unreadable or empty file leaves a fresh new-game
            // state rather than the previous session's quests.
            InitializeNewGameData();
            string fileName = QuestsFileName;
            if (fileName == null || !FileManager.FileExists(fileName) || !FileManager.LoadFromFile(fileName, out string json))
            {
                return;
            }

            QuestSaveData data;
            try
            {
                data = JsonConvert.DeserializeObject<QuestSaveData>(json);
            }
            catch (JsonException e)
            {
                // Only JSON errors are caught here, and the state stays at the fresh one from
                // InitializeNewGameData.
                Debug.LogError($"[{nameof(QuestSystem)}]: Could not read {fileName}: {e.Message}");
                return;
            }
            if (data == null) return;

            _states = data.quests ?? new Dictionary<string, QuestState>();
            _updateCounter = data.updateCounter;
            // A tracked id no longer in the quest list resolves to null, so the HUD tracks
            // nothing.
            _trackedQuest = string.IsNullOrEmpty(data.trackedQuestId) ? null : FindQuest(data.trackedQuestId);
        }
    }
}
