/*
 * Drives two quest HUD panels: a persistent tracked panel with the current quest's name and
 * required in-progress objectives, and a transient notification panel that fades in for objective
 * updates on other quests. Objective and quest-completion events reach it through game-event
 * listeners registered in Awake. Updates for the tracked quest rewrite the tracked panel at once,
 * while updates for other quests are queued. One frame after enabling, LateStart chooses the quest
 * to track and starts MainCoroutine, which shows queued notifications one at a time and fades each
 * out. The tracked objective text keeps its variable placeholders in trackedObjectiveText and is
 * resolved again each frame while that panel is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.Localization.Settings;
using UnityEngine.UI;

namespace Quatabex.UI
{
    public class QuestObjectiveNotificationUI : SingletonFindableMonobehavior<QuestObjectiveNotificationUI>
    {
        /// <summary>
        /// Pending notifications for untracked quests. OnObjectiveUpdated fills it, MainCoroutine
        /// drains one entry per cycle, and OnDisable empties it.
        /// </summary>
        private readonly Queue<NotificationData> _notificationQueue = new Queue<NotificationData>();

        [Header("Settings")]
        [SerializeField] float displayDuration = 5;

        /// <summary>
        /// Length in seconds of each fade. MainCoroutine also adds it to displayDuration, so with
        /// the defaults a notification stays up for 0.4 + 5 = 5.4 seconds before fading out.
        /// </summary>
        [SerializeField] float tweenDuration = 0.4f;
        [SerializeField] Ease tweenEase;

        [SerializeField] Color unlockedColor = Color.magenta;
        [SerializeField] Color completedColor = Color.magenta;
        [SerializeField] Color failedColor = Color.magenta;
        
        [SerializeField, TextArea] private string objectiveUnlockedString;
        [SerializeField, TextArea] private string  objectiveCompletedString;
        [SerializeField, TextArea] private string objectiveFailedString;

        [Header("Audio")]
        [SerializeField] EventReference fmodEventER;

        [Header("References")]
        [SerializeField] VerticalLayoutGroup wholeLayoutGroup;
        [SerializeField] VerticalLayoutGroup layoutGroup;
        public CanvasGroup canvasGroup;
        [SerializeField] TextMeshProUGUI questNameTmp;
        [SerializeField] TextMeshProUGUI objectiveDescriptionTmp;
        
        [SerializeField] VerticalLayoutGroup trackedLayoutGroup;
        public CanvasGroup trackedCanvasGroup;
        [SerializeField] TextMeshProUGUI trackedQuestNameTmp;
        [SerializeField] TextMeshProUGUI trackedObjectiveDescriptionTmp;
        [SerializeField] Image trackedBackground;
        [SerializeField] BoolVariable hasPDA;
        /// <summary>
        /// Objective text with variable placeholders still unresolved. ShowTrackedObjectives writes
        /// it, and Update resolves it again every frame.
        /// </summary>
        [SerializeField] private string trackedObjectiveText;

        [SerializeField] private LayoutGroup obejctiveVerticalLayout;
        
        /// <summary>
        /// Set by ClearNotificationQueue and consumed at the top of MainCoroutine's next cycle, so
        /// the queue is emptied from the coroutine and not from the caller.
        /// </summary>
        private bool _clearNotificationQueue = false;
        /// <summary>
        /// Holds the trackedQuest id seen on the last tracked update. OnObjectiveUpdated flashes
        /// the background only when the current id differs from it.
        /// </summary>
        private string _lastTrackedObjectiveId;
        [Header("Asset References")]
        [SerializeField] QuestSystem questSystem;
        [SerializeField] QuestObjectiveUpdatedArgsGameEvent questObjectiveUpdatedGameEvent;
        [SerializeField] QuestSettingGameEvent questCompletedGameEvent;
        [SerializeField] QuestUI questUI;

        /// <summary>
        /// Clears the notification panel before subscribing. The listeners stay attached while the
        /// component is disabled and are removed only in OnDestroy.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            ClearDisplay();
            questObjectiveUpdatedGameEvent.AddListener(OnObjectiveUpdated);
            questCompletedGameEvent.AddListener(OnStatusUpdated);
        }

        private void OnEnable()
        {
            StartCoroutine(LateStart());
        }

        /// <summary>
        /// Waits one frame before reading questSystem. A saved tracked quest that is not completed
        /// is shown again; otherwise the next in-progress quest is chosen.
        /// </summary>
        private IEnumerator LateStart()
        {
            yield return null;
                   
            if (questSystem.trackedQuest != null)
            {
                var status = questSystem.GetQuestStatus(questSystem.trackedQuest);
                if(status != QuestStatus.Completed)
                    TrackQuest(questSystem.trackedQuest);
                else if (status == QuestStatus.Completed)
                    TrackNextQuest();
            }
            else
            {
                TrackNextQuest();
            }
            
            // Forces an immediate layout pass, then toggles the outer layout group off and on so
            // it recalculates with the new text sizes.
            LayoutRebuilder.ForceRebuildLayoutImmediate(transform as RectTransform);
            wholeLayoutGroup.enabled = false;
            wholeLayoutGroup.enabled = true;
            
            StartCoroutine(MainCoroutine());
        }
        
        /// <summary>
        /// Stopping all coroutines ends both LateStart and MainCoroutine, and pending notifications
        /// are dropped. OnEnable starts a fresh LateStart later.
        /// </summary>
        private void OnDisable()
        {
            StopAllCoroutines();
            _notificationQueue.Clear();
        }
        
        private void OnDestroy()
        {
            questObjectiveUpdatedGameEvent.RemoveListener(OnObjectiveUpdated);
            questCompletedGameEvent.RemoveListener(OnStatusUpdated);
        }

        /// <summary>
        /// Re-resolving each frame lets substituted variable values change while the objective text
        /// stays the same.
        /// </summary>
        private void Update()
        {
            if (questSystem.trackedQuest != null && trackedLayoutGroup.gameObject.activeInHierarchy)
            {
                trackedObjectiveDescriptionTmp.text =
                    VariableUtils.ReplaceVariablesWithValues(trackedObjectiveText); 
            }
        }

        private IEnumerator MainCoroutine()
        {
            yield return null;
            LayoutRebuilder.ForceRebuildLayoutImmediate(transform as RectTransform);
            wholeLayoutGroup.enabled = false;
            wholeLayoutGroup.enabled = true;
            
            // The notification panel starts hidden. StartDisplaying fades it in only when an entry
            // is dequeued.
            canvasGroup.alpha = 0;

            while (gameObject && enabled)
            {
                if (_clearNotificationQueue)
                {
                    _clearNotificationQueue = false;
                    _notificationQueue.Clear();
                }

                // Polls once per frame until an entry is queued.
                while (_notificationQueue.Count == 0)
                    yield return null;

                StartDisplaying();
                yield return new WaitForSeconds(tweenDuration + displayDuration);

                // Waiting for the fade-out keeps the next notification from starting over the
                // current one.
                yield return StopDisplayingCoroutine();
            }
        }

        public void ClearNotificationQueue()
        {
            _clearNotificationQueue = true;
        }
        
        /// <summary>
        /// Keeps tracked quests that are in progress and sorts them by questUI's display-order key,
        /// highest first. For example, with one completed quest and two in-progress quests keyed 2
        /// and 5, the quest keyed 5 is tracked. With none left, the tracked panel is hidden.
        /// </summary>
        private void TrackNextQuest()
        {
            var quests = questSystem.TrackedQuests
                .Where(quest => questSystem.GetQuestStatus(quest) == QuestStatus.InProgress)
                .OrderByDescending(questUI.QuestDisplayOrderFunction)
                .ToArray();

            if (quests.Length > 0)
            {
                questSystem.trackedQuest = quests[0];
                TrackQuest(quests[0]);
            }
            else
            {
                trackedCanvasGroup.gameObject.SetActive(false);
            }
            // Without hasPDA the tracked panel is hidden. questSystem.trackedQuest is still
            // assigned above.
            if (!hasPDA)
            {
                trackedCanvasGroup.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// When the tracked quest completes, tracking is cleared and the next quest is picked. When
        /// nothing is tracked and this quest is in progress, it is shown through TrackQuest, which
        /// does not assign questSystem.trackedQuest.
        /// </summary>
        private void OnStatusUpdated(QuestSetting quest)
        {
            if (questSystem.trackedQuest != null && questSystem.trackedQuest.id == quest.id && 
                questSystem.GetQuestStatus(quest) == QuestStatus.Completed)
            { 
                questSystem.trackedQuest = null;
                TrackNextQuest();
            }
            else if (questSystem.trackedQuest == null && questSystem.GetQuestStatus(quest) == QuestStatus.InProgress)
            {
                TrackQuest(quest);
            }
        }

        private void OnObjectiveUpdated(QuestObjectiveUpdatedArgs args)
        {
            QuestSetting quest = args.quest;
            var objective = quest.objectives.Find(o => o.objectiveId == args.objectiveId);
            ObjectiveStatus objectiveStatus = questSystem.GetObjectiveStatus(quest,args.objectiveId);

            // TrackNextQuest may pick this quest or another in-progress one, and that choice
            // decides which branch below runs.
            if (questSystem.trackedQuest == null && questSystem.GetQuestStatus(quest) == QuestStatus.InProgress)
            {
                TrackNextQuest();
            }
            
            if (questSystem.trackedQuest != null && quest.id == questSystem.trackedQuest.id)
            {
                // Returning here also skips the final layout rebuild.
                if (!hasPDA)
                {
                    return;
                }

                trackedCanvasGroup.gameObject.SetActive(true);
                trackedCanvasGroup.alpha = 1;

                trackedQuestNameTmp.text = quest.questNameRef.GetLocalizedString();
                
                // Flashes only when tracking has moved to a different quest, not on every
                // objective change of the same quest.
                if (questSystem.trackedQuest.id != _lastTrackedObjectiveId)
                {
                    FlashBackground(trackedBackground);
                    _lastTrackedObjectiveId = questSystem.trackedQuest.id;
                }

                ShowTrackedObjectives(quest);
                LayoutRebuilder.ForceRebuildLayoutImmediate(transform as RectTransform);
            }
            else
            {
                // For untracked quests only objectives that became in progress are announced.
                // Completed and cancelled objectives produce no notification.
                if (objectiveStatus != ObjectiveStatus.InProgress)
                {
                    return;
                }
                
                // The quest is stored rather than its text, so StartDisplaying builds the
                // objective list from the statuses current at display time.
                _notificationQueue.Enqueue(new NotificationData
                {
                    Quest = args.quest,
                    ObjectiveStatus = objectiveStatus
                });
            }

            LayoutRebuilder.ForceRebuildLayoutImmediate(transform as RectTransform);
        }

        /// <summary>
        /// Dequeue throws on an empty queue, so callers must check Count first, as MainCoroutine
        /// does. The layout groups stay disabled while the text changes and are enabled again
        /// afterward.
        /// </summary>
        public void StartDisplaying()
        {
            NotificationData data = _notificationQueue.Dequeue();
            RuntimeManager.PlayOneShot(fmodEventER);
            wholeLayoutGroup.enabled = false;
            layoutGroup.enabled = false;
            canvasGroup.alpha = 0;
            canvasGroup.DOFade(1, tweenDuration).SetEase(tweenEase);
            questNameTmp.text = data.Quest.questNameRef.GetLocalizedString();
                
            ShowUntrackedObjectives(data.Quest);
            
            layoutGroup.enabled = true;
            wholeLayoutGroup.enabled = true;
        }

        /// <summary>
        /// Rebuilds only the tracked panel from freshly localized strings. A notification already
        /// on screen keeps its old language.
        /// </summary>
        public void RefreshDisplayingLanguage()
        {
            if (questSystem.trackedQuest == null)
            {
                return;
            }
            
            QuestSetting trackedQuest = questSystem.trackedQuest;
            trackedQuestNameTmp.text = trackedQuest.questNameRef.GetLocalizedString();
            ShowTrackedObjectives(trackedQuest);
        }

        /// <summary>
        /// Concatenates the localized text of each required objective whose status is InProgress,
        /// each followed by a TextMeshPro &lt;br&gt; line break. For example, objective A in
        /// progress, B completed and optional C in progress give "A&lt;br&gt;". The raw string is
        /// kept for Update.
        /// </summary>
        public void ShowTrackedObjectives(QuestSetting quest)
        {
            string objectiveString = "";
            foreach (QuestSetting.QuestObjective objective in quest.objectives)
            {
                ObjectiveStatus objectiveStatus = questSystem.GetObjectiveStatus(quest, objective.objectiveId);
                switch (objectiveStatus)
                {
                    case ObjectiveStatus.InProgress:
                        if (!objective.isOptional)
                        {
                            objectiveString += objective.objectiveTextRef.GetLocalizedString() + "<br>";
                        }
                        break;
                }
            }
            trackedObjectiveText = objectiveString;
            trackedObjectiveDescriptionTmp.text = VariableUtils.ReplaceVariablesWithValues(objectiveString);
        }
        
        /// <summary>
        /// Uses the same selection as ShowTrackedObjectives but writes to the notification panel
        /// and keeps no raw copy, so its variables are resolved only once.
        /// </summary>
        public void ShowUntrackedObjectives(QuestSetting quest)
        {
            string objectiveString = "";
            foreach (QuestSetting.QuestObjective objective in quest.objectives)
            {
                ObjectiveStatus objectiveStatus = questSystem.GetObjectiveStatus(quest, objective.objectiveId);
                switch (objectiveStatus)
                {
                    case ObjectiveStatus.InProgress:
                        if (!objective.isOptional)
                        {
                            objectiveString += objective.objectiveTextRef.GetLocalizedString() + "<br>";
                        }
                        break;
                }
            }
            objectiveDescriptionTmp.text = VariableUtils.ReplaceVariablesWithValues(objectiveString);
        }

        /// <summary>
        /// Does nothing without hasPDA and never assigns questSystem.trackedQuest; callers that
        /// need that set it themselves. The layout groups are disabled around the text change and
        /// rebuild, then enabled again.
        /// </summary>
        public void TrackQuest(QuestSetting quest)
        {
            if (!hasPDA)
            {
                return;
            }

            wholeLayoutGroup.enabled = false;
            trackedLayoutGroup.enabled = false;

            trackedCanvasGroup.gameObject.SetActive(true);
            trackedCanvasGroup.alpha = 1;

            trackedQuestNameTmp.text = quest.questNameRef.GetLocalizedString();
            
            ShowTrackedObjectives(quest);
            LayoutRebuilder.ForceRebuildLayoutImmediate(transform as RectTransform);
            trackedLayoutGroup.enabled = true;
            wholeLayoutGroup.enabled = true;
        }

        public void ClearDisplay()
        {
            canvasGroup.alpha = 0;
            questNameTmp.text = "";
            objectiveDescriptionTmp.text = "";
        }

        /// <summary>
        /// Yields until the fade-out tween has finished.
        /// </summary>
        public IEnumerator StopDisplayingCoroutine()
        {
            yield return canvasGroup.DOFade(0, tweenDuration).SetEase(tweenEase).WaitForCompletion();
        }

        /// <summary>
        /// Maps the three handled statuses to their serialized colors. Any other value throws.
        /// </summary>
        private Color GetColorByStatus(ObjectiveStatus objectiveStatus)
        {
            switch (objectiveStatus)
            {
                case ObjectiveStatus.InProgress:
                    return unlockedColor;
                case ObjectiveStatus.Completed:
                    return completedColor;
                case ObjectiveStatus.Cancelled:
                    return failedColor;
                default:
                    throw new ArgumentOutOfRangeException(nameof(objectiveStatus), objectiveStatus, null);
            }
        }
        
        private string GetStringByStatus(ObjectiveStatus objectiveStatus)
        {
            switch (objectiveStatus)
            {
                case ObjectiveStatus.InProgress:
                    return objectiveUnlockedString;
                case ObjectiveStatus.Completed:
                    return  objectiveCompletedString;
                case ObjectiveStatus.Cancelled:
                    return objectiveFailedString;
                default:
                    throw new ArgumentOutOfRangeException(nameof(objectiveStatus), objectiveStatus, null);
            }
        }

        /// <summary>
        /// Hides only the tracked panel; the notification panel is left as it is.
        /// </summary>
        public void GraceIntroHideCanvasGroup()
        {
            trackedCanvasGroup.alpha = 0;
        }

        /// <summary>
        /// Show restores only the tracked panel. The notification panel becomes visible again when
        /// StartDisplaying next fades it in.
        /// </summary>
        public void Hide()
        {
            trackedCanvasGroup.alpha = 0;
            canvasGroup.alpha = 0;
        }

        public void Show()
        {
            trackedCanvasGroup.alpha = 1;
        }
        
        [Header("QuestFlash")]
        [SerializeField] private Color flashColor = new Color32(144, 94, 169, 255);
        [SerializeField] private float flashDuration = 0.3f;
        
        /// <summary>
        /// Kills tweens targeting the image, which includes an earlier flash because the sequence
        /// sets the image as its target. It then tints toward flashColor and back to the color read
        /// at call time, each half taking flashDuration / 2 (0.15 seconds by default).
        /// SetUpdate(true) runs it on unscaled time, so it also plays while the time scale is zero.
        /// </summary>
        private void FlashBackground(Image img)
        {
            if (img == null)
                return;

            img.DOKill();

            var originalColor = img.color;

            DOTween.Sequence()
                .SetUpdate(true)
                .SetTarget(img)
                .Append(img.DOColor(flashColor, flashDuration / 2f))
                .Append(img.DOColor(originalColor, flashDuration / 2f));
        }

        /// <summary>
        /// One queued notification: the quest and the objective status that caused it.
        /// </summary>
        public struct NotificationData
        {
            public QuestSetting Quest;
            public ObjectiveStatus ObjectiveStatus;
        }
    }
}
