/*
 * Drives one challenge row: it shows a challenge's text, reward and progress, dims finished ones,
 * and shows or hides its claim and reroll buttons. Pressing claim or reroll passes this row's
 * index to ChallengeManager, and claim also hands the point change to ChallengeUI for its reward
 * animation.
 */
using Quatabex.Core;
using Quatabex.Core.Localization;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;

namespace Quatabex.UI
{
    public class ChallengeEntryUI : MonoBehaviour
    {
        //--
        [Header("Settings")]
        public int index = 0;
        
        //--
        [Header("References")]
        [SerializeField] private ChallengeUI challengeUI;
        [SerializeField] private TextMeshProUGUI challengeText;
        [SerializeField] private TextMeshProUGUI rewardText;
        [SerializeField] private TextMeshProUGUI countText;
        [SerializeField] private CanvasGroup canvasGroup;
        
        public Core.ClickButton claimButton;
        public Core.ClickButton rerollButton;
        
        
        [SerializeField] private ScriptableObjectArchitecture.IntVariable discountyPoints;

        [SerializeField] private GameObject NotificationIconGO;

        private Core.Challenge _challenge;

        [SerializeField]
        private ChallengeEntryUI north;
        [SerializeField]
        private ChallengeEntryUI south;

        //--
        public void UpdateTexts()
        {
            // Guard for rows that have no challenge yet, since ChallengeUI.Open calls this on
            // every entry.
            if (_challenge == null) return;
            rewardText.text = _challenge.challengeSetting.reward.ToString();
            // Shows progress as counter over target, e.g. counter 3 and maxCount 5 give "3 / 5".
            countText.text = _challenge.counter + " / " + _challenge.challengeSetting.maxCount;
        }

        //--
        public void SetChallenge(Core.Challenge challenge) {
            _challenge = challenge;
            
            canvasGroup.alpha = 1f;
            challengeText.text = challenge.GetChallengeText();
            UpdateTexts();
        }

        //--
        public void GrayoutChallenge(Core.Challenge challenge) {
            _challenge = challenge;

            // A dimmed row sits at 30% opacity and has both buttons hidden below; SetChallenge
            // restores full opacity but does not turn the buttons back on.
            canvasGroup.alpha = 0.3f;
            challengeText.text = challenge.GetChallengeText();
            UpdateTexts();
            
            SetClaimButton(false);
            SetRerollButton(false);
        }

        //--
        public void SetClaimButton(bool state) {
            claimButton.gameObject.SetActive(state);
            claimButton.active = state;

            // The notification icon is optional and follows the claim button, so it is lit exactly
            // when a claim is offered.
            if (NotificationIconGO != null)
            {
                NotificationIconGO.SetActive(state);
            }
        }

        public void SetRerollButton(bool state)
        {
            if(state) rerollButton.Enable();
            else rerollButton.Disable();
            
            rerollButton.gameObject.SetActive(state);
            rerollButton.active = state;
        }

        //--
        public void PressClaim() {
            // Points are read before and after the claim, and ChallengeUI's animation shows their
            // difference as the added amount.
            int prevPoints = discountyPoints.Value;
            
            ChallengeManager.Instance.ClaimChallenge(index);

            int newPoints = discountyPoints.Value;

            challengeUI.ClaimChallengeAnimation(prevPoints, newPoints);

            SetClaimButton(false);
        }

        public void PressReroll() {
            ChallengeManager.Instance.RerollChallenge(index);
            
            SetRerollButton(false);
        }
        
        
    }
}
