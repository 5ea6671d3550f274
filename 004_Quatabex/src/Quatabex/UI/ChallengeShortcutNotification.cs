/*
 * Shows a badge with the number of challenges that ChallengeManager reports as PendingReached, and
 * hides the badge when that number is zero or less. The count is read only in OnEnable, so it
 * refreshes each time the object is re-enabled.
 */
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    public class ChallengeShortcutNotification : MonoBehaviour
    {
        [SerializeField] private TextMeshProUGUI numberTMP;
        [SerializeField] private GameObject notificationGO;

        
        private void OnEnable()
        {
            var challengeManager = ChallengeManager.Instance;
            
            var pending = challengeManager.PendingReached;
            if (pending > 0)
            {
                notificationGO.SetActive(true);
                numberTMP.text = pending.ToString();
            }
            else
            {
                notificationGO.SetActive(false);
            }

        }
    }
}
