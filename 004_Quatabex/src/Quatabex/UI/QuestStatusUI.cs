/*
 * Shows a sliding banner whenever a quest's status changes. Each status event enqueues the quest's
 * localized name and its status at that moment. A coroutine started in OnEnable takes one entry at
 * a time: it plays a sound chosen by the status, slides and fades the banner in while tinting the
 * text from white to the status color, holds it, slides it out, and then pauses before the next
 * entry. Disabling the component stops the coroutine and empties the queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Core;
using TMPro;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.UI;

namespace Quatabex.UI
{
    public class QuestStatusUI : MonoBehaviour
    {
        private readonly Queue<NotificationData> _notificationQueue = new Queue<NotificationData>();

        [Header("Settings")]
        [SerializeField] float displayDuration = 5;
        [SerializeField] float tweenDuration = 0.4f;
        /// <summary>
        /// Pause in seconds after a banner has fully hidden and before the next one starts.
        /// </summary>
        [SerializeField] float consecutiveDelay = 2;
        
        [SerializeField] Ease tweenEase;
        [SerializeField] Ease tweenOutEase;

        [SerializeField] Color unlockedColor = Color.magenta;
        [SerializeField] Color completedColor = Color.magenta;
        [SerializeField] Color failedColor = Color.magenta;
        
        [SerializeField] LocalizedString questUnlockedRef;
        [SerializeField] LocalizedString questCompletedRef;
        [SerializeField] LocalizedString questFailedRef;

        [Header("Audio")]
        [SerializeField] EventReference questStartedFmodER;
        [SerializeField] EventReference questCompletedFmodER;
        [SerializeField] EventReference questFailedFmodER;

        [Header("References")]
        [SerializeField] CanvasGroup canvasGroup;
        [SerializeField] TextMeshProUGUI questUnlockedTMP;
        [SerializeField] TextMeshProUGUI questTitleTMP;

        [SerializeField] RectTransform rectTransform;

        private Vector2 shownPos;
        private Vector2 hiddenPos;
        
        private bool _clearNotificationQueue = false;
        /// <summary>
        /// Kept so that OnDisable stops only this coroutine.
        /// </summary>
        private Coroutine _mainCoroutine;
        
        [Header("Asset References")]
        [SerializeField] QuestSystem questSystem;
        [SerializeField] QuestSettingGameEvent questStatusUpdatedGameEvent;

        private void Awake()
        {
            questStatusUpdatedGameEvent.AddListener(OnQuestStatusUpdated);
            shownPos = rectTransform.anchoredPosition;
            // The hidden position is the shown position moved up by sizeDelta.y. For example,
            // shown at (0, -50) with a height of 120, it is hidden at (0, 70).
            hiddenPos = shownPos + new Vector2(0, rectTransform.sizeDelta.y);
        }

        private void OnEnable()
        {
            _mainCoroutine = StartCoroutine(MainCoroutine());
        }
        
        private void OnDisable()
        {

            if (_mainCoroutine != null)
                StopCoroutine(_mainCoroutine);
            _mainCoroutine = null;
            _notificationQueue.Clear();
        }
        
        private void OnDestroy()
        {
            questStatusUpdatedGameEvent.RemoveListener(OnQuestStatusUpdated);
        }

        /// <summary>
        /// Each cycle takes tweenDuration + displayDuration, then two awaited tweens when hiding,
        /// then consecutiveDelay. With the defaults that is 0.4 + 5 + 0.8 + 2 = 8.2 seconds per
        /// banner.
        /// </summary>
        private IEnumerator MainCoroutine()
        {
            canvasGroup.alpha = 0;

            while (gameObject && enabled)
            {
                if (_clearNotificationQueue)
                {
                    _clearNotificationQueue = false;
                    _notificationQueue.Clear();
                }

                while (_notificationQueue.Count == 0)
                    yield return null;

                StartDisplaying();
                yield return new WaitForSeconds(tweenDuration + displayDuration);

                yield return StopDisplayingCoroutine();
                yield return new WaitForSeconds(consecutiveDelay);
            }
        }

        public void ClearNotificationQueue()
        {
            _clearNotificationQueue = true;
        }
        
        /// <summary>
        /// The name and status are captured when the event arrives, so two quick changes to one
        /// quest show as two banners, each with its own status.
        /// </summary>
        private void OnQuestStatusUpdated(QuestSetting quest)
        {
            _notificationQueue.Enqueue(new NotificationData
            {
                QuestName = quest.questNameRef.GetLocalizedString(),
                QuestStatus = questSystem.GetQuestStatus(quest)
            });
        }

        /// <summary>
        /// Dequeue throws on an empty queue, and MainCoroutine calls this only after one is queued.
        /// A status outside the three handled cases throws before any visual change.
        /// </summary>
        private void StartDisplaying()
        {
            NotificationData data = _notificationQueue.Dequeue();

            switch (data.QuestStatus)
            {
                case QuestStatus.InProgress:
                    RuntimeManager.PlayOneShot(questStartedFmodER);
                    break;
                case QuestStatus.Completed:
                    RuntimeManager.PlayOneShot(questCompletedFmodER);
                    break;
                case QuestStatus.Cancelled:
                    RuntimeManager.PlayOneShot(questFailedFmodER);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Scale and position are restored because StopDisplayingCoroutine leaves the banner at
            // 0.7 vertical scale and at hiddenPos.
            rectTransform.DOScaleY(1, tweenDuration).SetEase(tweenEase);
            rectTransform.DOAnchorPos(shownPos, tweenDuration).SetEase(tweenEase);
            
            canvasGroup.DOFade(1, tweenDuration).SetEase(tweenEase);
            // Resetting to white first makes each banner tint from white to the status color,
            // whatever color the previous banner ended on.
            questUnlockedTMP.color = Color.white;
            questUnlockedTMP.DOColor(GetColorByStatus(data.QuestStatus), tweenDuration).SetEase(tweenEase);
            questUnlockedTMP.text = GetStringByStatus(data.QuestStatus);
            questTitleTMP.color = Color.white;
            questTitleTMP.DOColor(GetColorByStatus(data.QuestStatus), tweenDuration).SetEase(tweenEase);
            questTitleTMP.text = data.QuestName;
        }

        private IEnumerator StopDisplayingCoroutine()
        {
            // The slide-out finishes before the shrink and fade start. Only the fade is awaited,
            // and the shrink runs alongside it.
            yield return rectTransform.DOAnchorPos(hiddenPos, tweenDuration).SetEase(tweenOutEase).WaitForCompletion();
            rectTransform.DOScaleY(0.7f, tweenDuration).SetEase(tweenEase);
            yield return canvasGroup.DOFade(0, tweenDuration).SetEase(tweenOutEase).WaitForCompletion();
        }
        
        private string GetStringByStatus(QuestStatus questStatus)
        {
            switch (questStatus)
            {
                case QuestStatus.InProgress:
                    return questUnlockedRef.GetLocalizedString();
                case QuestStatus.Completed:
                    return  questCompletedRef.GetLocalizedString();
                case QuestStatus.Cancelled:
                    return questFailedRef.GetLocalizedString();
                default:
                    throw new ArgumentOutOfRangeException(nameof(questStatus), questStatus, null);
            }
        }
        
        private Color GetColorByStatus(QuestStatus questStatus)
        {
            switch (questStatus)
            {
                case QuestStatus.InProgress:
                    return unlockedColor;
                case QuestStatus.Completed:
                    return completedColor;
                case QuestStatus.Cancelled:
                    return failedColor;
                default:
                    throw new ArgumentOutOfRangeException(nameof(questStatus), questStatus, null);
            }
        }

        public struct NotificationData
        {
            public string QuestName;
            public QuestStatus QuestStatus;
        }
    }
}
