/*
 * Runs the challenges window. Opening refreshes points, challenge data and entry texts, shows a
 * one-time explainer, and rebuilds gamepad navigation between the entries' active buttons. Closing
 * backs out one layer at a time: first the webshop confirmation page, then the webshop, then the
 * window itself. Entries call back into ClaimChallengeAnimation, which uses a timed coroutine to
 * show the previous points and the points added, then the new total.
 */
using System.Collections;
using System.Collections.Generic;
using ScriptableObjectArchitecture;
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using Text = Quatabex.Utility.Text;

namespace Quatabex.UI
{
    public class ChallengeUI : PCProgramUI
    {
        /// <summary>
        /// Entry rows addressed by index from SetChallenge, SetClaimButton, SetRerollButton and
        /// GrayoutChallenge; list order is also the top-to-bottom navigation order in
        /// ReconnectButtons.
        /// </summary>
        [SerializeField] private List<ChallengeEntryUI> entryUIs;
    
    
        //--
        [Header("References")]
        [SerializeField] private IntVariable discountyPoints;
        [SerializeField] private TextMeshProUGUI discountyPointsTMP;
        [SerializeField] private TextMeshProUGUI weeklyDaysLeftTMP;
        [SerializeField] private GameObject rewardsCanvas;
        [SerializeField] private RectTransform rewardsTopRow;
        [SerializeField] private TextMeshProUGUI rewardsTopRowTMP;
        [SerializeField] private RectTransform rewardsAddedPoints;
        [SerializeField] private TextMeshProUGUI rewardsAddedPointsTMP;
        [SerializeField] private RectTransform challengesUI;
        [SerializeField] private ClickButton benefitsButton;
        [SerializeField] private DiscountyWebshopUI discountyWebshopUI;
        [SerializeField] private WebshopConfirmationPage webshopConfirmationPage;
        [SerializeField] private UIExplainer uiExplainer;
        [SerializeField] private float rewardAnimDuration = 1f;
        private Vector2 addedRewardInitialPos;
        private Vector2 addedRewardHiddenPos = new Vector2(0f, -1080f);

        private ChallengeManager _challengeManager;
        private PlayerInputActions _playerInputActions;

        //--
        private void Awake()
        {
            _playerInputActions = new PlayerInputActions();
            // Exit and Back both route through Close, so each press closes only the innermost open
            // page; the actions are enabled in Open and disabled in Close.
            _playerInputActions.UI.Exit.performed += _ =>
            {
                if (!GamepadManager.InputEnabled) return;
            
                Close();
            };

            _playerInputActions.GamepadUI.Back.performed += _ =>
            {
                if (!GamepadManager.InputEnabled) return;
            
                Close();
            };
        }

        //--
        private void Start()
        {
            // Open uses this cached manager, so it depends on Start having run first.
            _challengeManager = ChallengeManager.Instance;
            addedRewardInitialPos = rewardsAddedPoints.anchoredPosition;

        }


        private void Update()
        {
            if (!isOpen) return;
        }

        public override void Open()
        {
            _playerInputActions.Enable();

            UpdateDiscountyPoints();
            _challengeManager.Refresh();

            foreach (var entry in entryUIs)
            {
                entry.UpdateTexts();
            }

            challengesUI.gameObject.SetActive(false);
            
            base.Open();
            
            // The explainer is shown only the first time, because the flag is set before it runs.
            if (!GlobalDataManager.Instance.hasOpenedChallenges)
            {
                GlobalDataManager.Instance.hasOpenedChallenges = true;
                uiExplainer.gameObject.SetActive(true);
                uiExplainer.Explain();
            }
            
            // Rebuilt last, after Refresh and the text updates, so the navigation links follow
            // whichever buttons are active at that point.
            ReconnectButtons();
        }

        public override void Close()
        {
            // Each early return closes one nested page and leaves this window open, with input
            // still enabled for the next back press.
            if (webshopConfirmationPage.isOpen)
            {
                webshopConfirmationPage.Close();
                return;
            }
            
            if (discountyWebshopUI.isOpen)
            {
                discountyWebshopUI.Close();
                return;
            }
            
            _playerInputActions.Disable();
            challengesUI.gameObject.SetActive(false);
            
            base.Close();
        }

        //--
        public void SetChallenge(int index, Challenge challenge)
        {
            entryUIs[index].SetChallenge(challenge);
        }

        public void SetClaimButton(int index, bool state)
        {
            entryUIs[index].SetClaimButton(state);
        }

        public void SetRerollButton(int index, bool state)
        {
            entryUIs[index].SetRerollButton(state);
        }

        //--
        public void GrayoutChallenge(int index, Challenge challenge)
        {
            entryUIs[index].GrayoutChallenge(challenge);
        }

        //--
        public void UpdateDiscountyPoints()
        {
            discountyPointsTMP.text = discountyPoints.Value.ToString();
        }

        public void UpdateWeeklyDaysLeft(int days)
        {
            weeklyDaysLeftTMP.text = days.ToString();
        }
        
        public void ClaimChallengeAnimation(int prevPoints, int newPoints)
        {
            // Example: prevPoints 120 and newPoints 150 show 120 in the top row and 30 as added.
            int addedPoints = newPoints - prevPoints;
            
            rewardsTopRowTMP.text = prevPoints.ToString();
            rewardsAddedPointsTMP.text = addedPoints.ToString();
            
            StartCoroutine(ClaimPointsAnim(prevPoints, newPoints, addedPoints));
        }

        private IEnumerator ClaimPointsAnim(int prevPoints, int newPoints, int addedPoints)
        {
            //Show the rewards canvas
            rewardsCanvas.gameObject.SetActive(true);
            
            // Realtime waits keep the animation running when the time scale is zero. After
            // rewardAnimDuration the top row jumps to the new total and the added text is cleared;
            // the canvas hides 1.5 seconds later.
            yield return new WaitForSecondsRealtime(rewardAnimDuration);
            
            rewardsTopRowTMP.text = newPoints.ToString();
            rewardsAddedPointsTMP.text = null;

            yield return new WaitForSecondsRealtime(1.5f);

            rewardsCanvas.gameObject.SetActive(false);

            yield return null;

        }

        public void ReconnectButtons()
        {
            List<(Core.ClickButton, ChallengeEntryUI)> buttons = new List<(Core.ClickButton, ChallengeEntryUI)>();
            foreach (var entryUI in entryUIs)
            {
                // Each entry offers at most one navigable button, with the claim button taking
                // precedence over reroll; entries with neither are left out of the chain.
                if (entryUI.claimButton && entryUI.claimButton.active)
                {
                    buttons.Add((entryUI.claimButton, entryUI));
                }
                else if (entryUI.rerollButton && entryUI.rerollButton.active)
                {
                    buttons.Add((entryUI.rerollButton, entryUI));
                }
            }
            
            // Links the collected buttons into a vertical chain with open ends. For example, a
            // claim button on row 0 and a reroll button on row 2 become north/south neighbours,
            // and row 1 is skipped.
            for (int i = 0; i < buttons.Count; i++)
            {
                var (button, entryUI) = buttons[i];

                button.north = i > 0 ? buttons[i - 1].Item1 : null;
                button.south = i < (buttons.Count - 1) ? buttons[i + 1].Item1 : null;
            }

            // An active benefits button sits above the chain; with no buttons, its south link is
            // cleared.
            if (benefitsButton != null && benefitsButton.gameObject.activeInHierarchy)
            {
                if (buttons.Count > 0)
                {
                    benefitsButton.south = buttons[0].Item1;
                    buttons[0].Item1.north = benefitsButton;
                }
                else
                {
                    benefitsButton.south = null;
                }
            }


        }
    }
}
