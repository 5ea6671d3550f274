/*
 * Polls each frame to mirror the challenge manager's pending count on a badge and to toggle a
 * skip-time object. The badge appears when the count first turns positive, hides when it drops
 * below one and is relabeled when it changes while shown. _shown and _curNumber record what is on
 * screen, so the text is rewritten only on a change. The skip-time object is active only while the
 * clock's total minutes are below 540 and the day is not Sunday.
 */
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    public class ChallengePCNotification : MonoBehaviour
    {
        [SerializeField] private TextMeshPro numberTMP;
        [SerializeField] private GameObject notificationGO;
        [SerializeField] private GameObject SkipTimeGO;

        private bool _shown;
        private int _pendingReached;
        private int _curNumber;

        private ChallengeManager _challengeManager;
        private ClockManager _clockManager;

        void Start()
        {
            notificationGO.SetActive(false);
            SkipTimeGO.SetActive(false);
            // The clock is looked up once here, and Update uses it without a null check.
            _clockManager = SingletonFindableMonobehavior<ClockManager>.Instance;
        }

        void Update()
        {
            // Looked up every frame so a manager that appears later is picked up; while it is
            // missing the frame is skipped, including the skip-time check.
            _challengeManager = SingletonFindableMonobehavior<ChallengeManager>.Instance;

            if (!_challengeManager)
                return;

            _pendingReached = _challengeManager.PendingReached;

            if (!_shown && _pendingReached > 0)
            {
                _shown = true;
                notificationGO.SetActive(true);
                numberTMP.text = _pendingReached.ToString();
                _curNumber = _pendingReached;
            }

            else if (_shown && _pendingReached < 1)
            {
                _shown = false;
                notificationGO.SetActive(false);
            }

            else if (_shown && _curNumber != _pendingReached)
            {
                numberTMP.text = _pendingReached.ToString();
                _curNumber = _pendingReached;
            }

            // Toggles only when the state differs: the first branch shows the object, and the
            // second hides it whenever either condition fails.
            if (_clockManager.GetTotalMinutes() < 540 && _clockManager.DayOfWeek != System.DayOfWeek.Sunday && !SkipTimeGO.activeSelf)
            {
                SkipTimeGO.SetActive(true);
            }
            else if (_clockManager.GetTotalMinutes() >= 540 || _clockManager.DayOfWeek == System.DayOfWeek.Sunday)
            {
                if(SkipTimeGO.gameObject.activeSelf) SkipTimeGO.SetActive(false);
            }
        }
    }
}
