/*
 * Builds the quest planner screen each time it is enabled. Tracked quests that have been
 * discovered are sorted by QuestDisplayOrderFunction, and one list entry is instantiated per quest
 * under the main, side or completed panel, with up/down navigation links between entries. The
 * selected index drives DisplaySelectedQuest, which rewrites the name, log and stage text,
 * rebuilds the objective entries and records the quest's current update id as viewed. Selecting an
 * already selected entry, or pressing Confirm or Select, makes an in-progress quest the tracked
 * one. The viewed-ids dictionary is saved and loaded through the persistence system. Disabling
 * destroys the list entries and clears the selection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.Localization;
using UnityEngine.UI;

namespace Quatabex.UI
{
    public class QuestUI : MonoBehaviour, ISavable
    {
        [Header("References")] 
        [SerializeField] private RectTransform questPanel;
        
        [SerializeField] private RectTransform mainQuestListPanel;
        [SerializeField] private RectTransform sideQuestListPanel;
        [SerializeField] private RectTransform completedQuestsListPanel;
        
        [SerializeField] private TextMeshProUGUI questNameTmp;
        [SerializeField] private TextMeshProUGUI questLogTmp;
        [SerializeField] private TextMeshProUGUI questStageTmp;
        
        [SerializeField] private RectTransform questObjectivesSubPanel;
        [SerializeField] private RectTransform objectivesLayoutPanel;
        [SerializeField] private RectTransform objectivesBottomContentPanel;
        [SerializeField] private RectTransform objectivesQuestStagePanel;
        [SerializeField] private RectTransform objectivesDivider;
        
        [SerializeField] private UIExplainer uiExplainer;
        
        [SerializeField] private ScrollingElement scrollingElement;

        [SerializeField] private QuestStageSetter questStageSetter;
        
        [Header("Prefabs")]
        [SerializeField] private GameObject questsListEntryPrefab;
        [SerializeField] private GameObject objectiveEntryPrefab;
        
        [Header("Systems")] 
        [SerializeField] private QuestSystem questSystem;
        [SerializeField] private PersistenceSystem persistenceSystem;
        [SerializeField] private QuestObjectiveNotificationUI questObjectiveNotificationUI;
        
        /// <summary>
        /// Same order as _questEntryList, so one index addresses both the quest and its entry.
        /// </summary>
        private QuestSetting[] _displayedQuests;
        
        private List<QuestListEntryUI> _questEntryList;
        /// <summary>
        /// -1 means nothing is selected; the input handlers and SelectEntry rely on this value
        /// before touching the arrays.
        /// </summary>
        private int _selectedQuestIndex = -1;
        private List<GameObject> _objectiveEntryList;
        
        private UIMenuScreen _uiMenuScreen;
        
        /// <summary>
        /// Maps quest id to the last update id the player has seen; HasQuestNewUpdate compares
        /// against it.
        /// </summary>
        private Dictionary<string, int> _questLastViewedUpdateIdsDict = new(); 
        
        private PlayerInputActions _playerInputActions;
        private AutoCanvasRebuilder rebuilder;
        /// <summary>
        /// Registers for saving and wires the inputs, but the actions are only enabled later, in
        /// WaitForInstantiatedUI.
        /// </summary>
        private void Awake()
        {
            rebuilder = gameObject.GetComponent<AutoCanvasRebuilder>();
            persistenceSystem.RegisterSavable(this);
            _objectiveEntryList = new List<GameObject>();
            _uiMenuScreen = GetComponent<UIMenuScreen>();

            _playerInputActions = new PlayerInputActions();
            _playerInputActions.UI.Up.performed += _ =>
            {
                if (!GamepadManager.InputEnabled) { return; }
                // Up and Down only move the selection here when the current gamepad type is Xbox.
                if (SingletonFindableMonobehavior<GamepadManager>.Instance.CurType != GamepadManager.GamepadType.Xbox) { return; }
                
                if(_selectedQuestIndex == -1){ return; }
                
                // Clamped at the top: with index 0, pressing Up keeps it at 0.
                _selectedQuestIndex = Mathf.Max(0, _selectedQuestIndex - 1);
                DisplaySelectedQuest();
            };
            _playerInputActions.UI.Down.performed += _ =>
            {
                if (!GamepadManager.InputEnabled) { return; }
                if (SingletonFindableMonobehavior<GamepadManager>.Instance.CurType != GamepadManager.GamepadType.Xbox) { return; }

                if(_selectedQuestIndex == -1){ return; }
                
                // Clamped at the bottom: with 3 quests, index 2 stays 2 when Down is pressed.
                _selectedQuestIndex = Mathf.Min(_selectedQuestIndex + 1, _displayedQuests.Length - 1);
                DisplaySelectedQuest();
            };

            _playerInputActions.UI.Exit.performed += _ =>
            {
                if (!GamepadManager.InputEnabled) { return; }
                if (_uiMenuScreen) { _uiMenuScreen.Close(); }
            };
            
            _playerInputActions.GamepadUI.Back.performed += _ =>
            {
                if (!GamepadManager.InputEnabled) { return; }
                if (_uiMenuScreen) { _uiMenuScreen.Close(); }
            };
            
            _playerInputActions.UI.Confirm.performed += _ =>
            {
                if (!GamepadManager.InputEnabled) { return; }
                if (_selectedQuestIndex != -1){ TrackSelectedQuest(); }
            };
            
            _playerInputActions.GamepadUI.Select.performed += _ =>
            {
                if (!GamepadManager.InputEnabled) { return; }
                if (_selectedQuestIndex != -1)
                {
                    TrackSelectedQuest();
                }
            };
        }

        private void OnDestroy()
        {
            persistenceSystem.UnregisterSavable(this);
            _playerInputActions.Dispose();
        }

        /// <summary>
        /// Higher values sort first. E.g. a main quest last updated at id 40 scores 100040 and
        /// beats a side quest at 500. Any completed or cancelled quest scores int.MinValue, and
        /// because LINQ ordering is stable those quests keep their relative order.
        /// </summary>
        public int QuestDisplayOrderFunction(QuestSetting quest)
        {
            var displayOrderNumber = questSystem.GetLastUpdateId(quest);

            var questStatus = questSystem.GetQuestStatus(quest);

            // puts main quests on top in case that a main story quest was inactive for a long time
            if (quest.isMainQuest)
            {
                displayOrderNumber += 100000;
            }

            // makes sure that completed or cancelled quests are on the bottom of the quest list
            if (questStatus == QuestStatus.Completed || questStatus == QuestStatus.Cancelled)
            {
                displayOrderNumber = int.MinValue;
            }
            
            return displayOrderNumber;
        }

        private void OnEnable()
        {
            // Opening the planner completes the "open_pda" tutorial if it was started and not yet
            // completed, and advances the quest stage.
            var pdaTutorial = SingletonFindableMonobehavior<TutorialManager>.Instance.GetTutorial("open_pda");
            if (pdaTutorial != null && pdaTutorial.isStarted && !pdaTutorial.isCompleted)
            {
                pdaTutorial.CompleteTutorial();
                questStageSetter.SetStage();
            }
            
            // sort quests into list of quests to be displayed
            _displayedQuests = questSystem.TrackedQuests.Where(quest => questSystem.GetQuestStatus(quest) != QuestStatus.Undiscovered)
                .OrderByDescending(QuestDisplayOrderFunction).ToArray();

            // instantiate entries for each quests to be displayed
            var numQuests = _displayedQuests.Length;
            // A fresh list on every enable; OnDisable destroyed the previous entries.
            _questEntryList = new List<QuestListEntryUI>();
            for (var i = 0; i < numQuests; ++i)
            {
                var correctListPanel = completedQuestsListPanel; // for finished quests
                
                var questStatus = questSystem.GetQuestStatus(_displayedQuests[i]);
                // Only active quests go to the main or side panel, depending on isMainQuest.
                if(questStatus != QuestStatus.Completed && questStatus != QuestStatus.Cancelled)
                {
                    correctListPanel = _displayedQuests[i].isMainQuest ? mainQuestListPanel : sideQuestListPanel;
                }
            
                var questListElement = Instantiate(questsListEntryPrefab, Vector3.zero, Quaternion.identity, correctListPanel).GetComponent<QuestListEntryUI>();
                questListElement.Bind(this, _displayedQuests[i]);
                // Stores the entry's position in _displayedQuests and _questEntryList.
                questListElement.index = i;
                _questEntryList.Add(questListElement);
                
                if (questSystem.trackedQuest != null)
                {
                    // Tracked status is matched by id, so the tracked quest is marked even if it
                    // is a different QuestSetting object.
                    if(_displayedQuests[i].id == questSystem.trackedQuest.id) { questListElement.SetTracked(true); }
                }
            }

            // set up navigation for quests list
            if (numQuests > 1)
            {
                
                // Each button points east to the scroll area and north/south to its neighbours;
                // the first has no north link and the last no south link.
                for (var i = 0; i < numQuests; ++i)
                {
                    _questEntryList[i].button.east = scrollingElement;
                    if(i != 0) { _questEntryList[i].button.north = _questEntryList[i - 1].button; }
                    if(i != numQuests - 1) { _questEntryList[i].button.south = _questEntryList[i + 1].button; }
                }
            }

            _selectedQuestIndex = -1;
            if (numQuests > 0)
            {
                // Also covers a single quest, where the linking loop above is skipped.
                _questEntryList[0].button.east = scrollingElement;
                scrollingElement.west = _questEntryList[0].button;

                _selectedQuestIndex = 0;
                SingletonFindableMonobehavior<NavigationManager>.Instance.SwitchElement(_questEntryList[0].button);
            }

            // display the selected quest
            DisplaySelectedQuest();

            // Reselects the first entry one frame later, once the instantiated entries exist.
            StartCoroutine(WaitToSetActiveElement());

            StartCoroutine(WaitForInstantiatedUI());
            
            // A tutorial quest stage from 1 to 25 shows the explainer; stage 0 or anything above
            // 25 does not.
            int tutorialQuestStage = questSystem.GetQuestStage("M1_MQTutorial1");
            
            if (tutorialQuestStage > 0 && tutorialQuestStage <= 25)
            {
                uiExplainer.gameObject.SetActive(true);
                uiExplainer.Explain();
            }
            rebuilder.UpdateElement(gameObject.GetComponent<RectTransform>());
        }
        
        /// <summary>
        /// Resets the selection to the first quest after one frame, overriding any change made
        /// within that frame.
        /// </summary>
        IEnumerator WaitToSetActiveElement()
        {
            yield return null;
            if (_displayedQuests.Length != 0)
            {
                _selectedQuestIndex = 0;
                SingletonFindableMonobehavior<NavigationManager>.Instance.SwitchElement(_questEntryList[0].button);
            }
        }

        private System.Collections.IEnumerator WaitForInstantiatedUI()
        {
            yield return null; // wait a frame so that instantiated quest entries have time to update UI
            // The scroll area's west link follows the selected entry, so moving left from the
            // quest text returns to that entry.
            if(_questEntryList.Count > 0) { scrollingElement.west = _questEntryList[_selectedQuestIndex].button; }

            // Inputs only become active after a frame, so handlers do not run before entries are
            // built.
            _playerInputActions.Enable();
            
            LayoutRebuilder.ForceRebuildLayoutImmediate(questPanel);
            LayoutRebuilder.ForceRebuildLayoutImmediate(objectivesLayoutPanel);
            LayoutRebuilder.ForceRebuildLayoutImmediate(mainQuestListPanel);
        }
        
        private void OnDisable()
        {
            _playerInputActions.Disable();
            
            // Objective entries are not removed here; the next DisplaySelectedQuest destroys them.
            for (int i = 0; i < _questEntryList.Count; ++i)
            {
                Destroy(_questEntryList[i].gameObject);
            }

            _questEntryList.Clear();
            _selectedQuestIndex = -1;
        }

        /// <summary>
        /// Picking the entry that is already selected tracks its quest; picking another one only
        /// changes the selection.
        /// </summary>
        public void SelectEntry(int entryIndex)
        {
            if(_selectedQuestIndex == entryIndex)
            {
                TrackSelectedQuest();
            }
            else
            {
                _selectedQuestIndex = entryIndex;
                DisplaySelectedQuest();
            }

            LayoutRebuilder.ForceRebuildLayoutImmediate(objectivesLayoutPanel);
        }

        /// <summary>
        /// Expects a valid selection. Only quests with status InProgress become tracked, and then
        /// the tracked mark moves to the selected entry alone.
        /// </summary>
        public void TrackSelectedQuest()
        {
            var selectedQuest = _displayedQuests[_selectedQuestIndex];
            if (questSystem.GetQuestStatus(selectedQuest) == QuestStatus.InProgress)
            {
                questSystem.trackedQuest = selectedQuest;
                questObjectiveNotificationUI.TrackQuest(selectedQuest);
                    
                for (int i = 0; i < _questEntryList.Count; ++i)
                {
                    _questEntryList[i].SetTracked(i == _selectedQuestIndex);
                }
            }
        }
        
        private void DisplaySelectedQuest()
        {
            DestroyObjectiveEntries();
            
            if (_selectedQuestIndex >= 0)
            {
                // get selected quest information
                var selectedQuest = _displayedQuests[_selectedQuestIndex];
                
                // display quest information for the selected quest
                questNameTmp.text = selectedQuest.questNameRef.GetLocalizedString();
                var currentStage = questSystem.GetQuestStage(selectedQuest);
                // If no stage matches the current stage id, the fallback text is shown instead of
                // throwing.
                questLogTmp.text = selectedQuest.stages.FirstOrDefault(stage => stage.stageId == currentStage)?.logEntryRef.GetLocalizedString().ReplaceVariablesWithValues() ?? "COULD NOT FIND QUEST STAGE";
                questStageTmp.text = string.Format("Stage: {0}", currentStage);

                // instantiate necessary objective entries
                InstantiateObjectiveEntries(selectedQuest);
            }
            else
            {
                // Shown when the list is empty and the index is still -1.
                questNameTmp.text = "Epilogue";
                questLogTmp.text = "There are currently no quests logged in the Planner.";
                questStageTmp.text = "-";
            }
            
            for (int i = 0; i < _questEntryList.Count; ++i)
            {
                _questEntryList[i].SetSelected(i == _selectedQuestIndex);
            }
            
            if (_selectedQuestIndex >= 0)
            {
                // Records the current update id, so HasQuestNewUpdate returns false until the
                // quest changes again.
                MarkQuestAsViewed(_displayedQuests[_selectedQuestIndex]);
            }
            
            // Relinks the scroll area to the newly selected entry and rebuilds the layouts after a
            // frame.
            StartCoroutine(WaitForInstantiatedUI());
        }

        private void InstantiateObjectiveEntries(QuestSetting quest)
        {
            foreach (var questObjective in quest.objectives)
            {
                var objectiveStatus = questSystem.GetObjectiveStatus(quest, questObjective.objectiveId);
                // Objectives still marked NotDiscovered get no entry.
                if (objectiveStatus != ObjectiveStatus.NotDiscovered)
                {
                    var objectiveEntry = Instantiate(objectiveEntryPrefab, Vector3.zero, Quaternion.identity, questObjectivesSubPanel);
                    var questObjectiveUI = objectiveEntry.GetComponent<QuestObjectiveEntryUI>();
                    questObjectiveUI.BindObjective(objectiveStatus, questObjective.objectiveTextRef.GetLocalizedString());
                    _objectiveEntryList.Add(objectiveEntry);
                }
            }
        }
        
        private void DestroyObjectiveEntries()
        {
            for(int i = _objectiveEntryList.Count - 1; i >= 0; --i)
            {
                Destroy(_objectiveEntryList[i].gameObject);
            }
            
            _objectiveEntryList.Clear();
        }

        private void MarkQuestAsViewed(QuestSetting quest)
        {
            var lastUpdateId = questSystem.GetLastUpdateId(quest);
            _questLastViewedUpdateIdsDict[quest.id] = lastUpdateId;
        }
        
        /// <summary>
        /// A quest never viewed counts as -1, so any update id of 0 or more is new; a viewed id of
        /// 5 against a current id of 7 returns true.
        /// </summary>
        public bool HasQuestNewUpdate(QuestSetting quest)
        {
            var lastUpdateId = questSystem.GetLastUpdateId(quest);
            var lastViewedUpdateId = _questLastViewedUpdateIdsDict.ContainsKey(quest.id) ? _questLastViewedUpdateIdsDict[quest.id] : -1;
            return lastUpdateId > lastViewedUpdateId;
        }

        public void InitializeNewGameData()
        {
            _questLastViewedUpdateIdsDict.Clear();
        }

        public void PopulateSaveData(SaveData saveData)
        {
            // Assigns this dictionary object itself to the save data.
            saveData.QuestLastViewedUpdateIdsDict = _questLastViewedUpdateIdsDict;
        }

        public void LoadFromSaveData(SaveData saveData)
        {
            // Replaces the dictionary with the loaded one, discarding the ids collected so far.
            _questLastViewedUpdateIdsDict = saveData.QuestLastViewedUpdateIdsDict;
        }
    }
}
