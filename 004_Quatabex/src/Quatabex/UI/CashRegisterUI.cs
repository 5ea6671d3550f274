/*
 * Drives the checkout calculator panel. Show binds the active cash register and slides the panel
 * in, typed characters build an arithmetic string that is re-evaluated into a partial price after
 * each change, and ConfirmPrice passes that price to the register and flashes the result in a
 * color and sound picked by its verdict. While the register has a checkout customer, typing and
 * clearing are ignored and confirming serves the customer instead; AnimateCheckout and
 * AnimateCheckOutComplete run the blinking checkout prompt and the total countdown. _locked blocks
 * input between a confirmation and its flash clean-up, and Update keeps the total label current
 * and decays the key-press bump.
 */
using System;
using System.Collections;
using SeldeZa.PS4.Core;
using DG.Tweening;
using FMODUnity;
using Febucci.UI;
using ScriptableObjectArchitecture;
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.UI;

namespace Quatabex.UI
{
    /// <summary>
    /// Manages the UI of the cash register.
    /// </summary>
    public class CashRegisterUI : SingletonFindableMonobehavior<CashRegisterUI>
    {
        [Header("Settings")]
        [SerializeField] private float flashTweenDuration = 0.5f;
        /// <summary>
        /// Passed as the overshoot argument of Ease.Flash, which DOTween uses as the number of
        /// flashes within flashTweenDuration.
        /// </summary>
        [SerializeField] private int numberOfFlashes = 4;
        [SerializeField] private Color successColor = Color.magenta;
        [SerializeField] private Color slightlyIncorrectColor = Color.magenta;
        [SerializeField] private Color incorrectColor = Color.magenta;
        
        [Header("Audio")]
        [SerializeField] private EventReference beepFmodER;
        [SerializeField] private EventReference beepDistortedFmodER;
        [SerializeField] private EventReference errorFmodER;
        
        [Header("References")]
        [SerializeField] private CashRegisterGamepad cashRegisterGamepad;
        [SerializeField] private GameObject mainPanel;
        [SerializeField] private TextMeshProUGUI calculationTmp;
        [SerializeField] private TextMeshProUGUI calculationResultTmp;
        [SerializeField] private TextMeshProUGUI totalPriceTmp;
        [SerializeField] private StudioEventEmitter transitionSound;
        [SerializeField] private GameObject enterButton;
        private Image enterButtonSR;
        [SerializeField] private Sprite enterButtonHighlighted;
        [SerializeField] private Sprite enterButtonNotHighlighted;
        [SerializeField] private UIExplainer uiExplainer;
        [SerializeField] private CustomerCollection customersInSceneCollection;
        [SerializeField] private GameEvent ExplainerFinished;
        [SerializeField] private LocalizedString checkoutRef;
        [SerializeField] private TextAnimatorPlayer resultTextAnimator;
        
        [Header("Text")]
        [SerializeField] private float resultFontSize;
        [SerializeField] private float calculationFontSize;
        [SerializeField] private float totalPriceFontSize;
        [SerializeField] private float checkOutSizeMultiplier;

        [Header("Shake")]
        [SerializeField] private Transform target;
        /// <summary>
        /// Upper limit for the accumulated downward offset, in the target's local units.
        /// </summary>
        [SerializeField] private float maxBumpDepth = 25f;
        [SerializeField] private float bumpDuration = 0.15f;
        /// <summary>
        /// Bump units removed per second in Update.
        /// </summary>
        [SerializeField] private float decayRate = 3f;
        [SerializeField] private float bumpIncrease = 3f;
        /// <summary>
        /// Accumulates across quick presses, so each press in a burst pushes the target farther
        /// until maxBumpDepth.
        /// </summary>
        private float currentBump = 0f;
        /// <summary>
        /// Captured in Start; every bump sequence ends back at this position.
        /// </summary>
        private Vector3 originalPos;
        
        private RectTransform _rectTransform;
        private CashRegister _cashRegister;
        
        /// <summary>
        /// The tween currently responsible for animating the UI.
        /// </summary>
        private Tween _mainPanelTween = null;
        
        /// <summary>
        /// Position to where the main panel should be moved for it to be outside the visible boundary.
        /// </summary>
        private Vector2 _closedPanelFromPosition;
        
        /// <summary>
        /// The color of the result TMP before it is eventually set to a different color.
        /// </summary>
        private Color _originalResultTmpColor;
        
        /// <summary>
        /// Price that the player has punched in in the calculator.
        /// </summary>
        private int _partialPrice;
        
        /// <summary>
        /// Whether the current iteration of the calculation TMP's string is a valid arithmetic expression.
        /// </summary>
        private bool _validExpression;
        
        /// <summary>
        /// Whether the player has confirmed a price and therefore cannot interact with UI buttons for the time being.
        /// </summary>
        private bool _locked;

        protected override void Awake()
        {
            base.Awake();
            _rectTransform = GetComponent<RectTransform>();
            Vector2 size = _rectTransform.sizeDelta;
            // Places the panel a full panel height downward in anchored space, the start point for
            // Show and the end point for Hide.
            _closedPanelFromPosition = new Vector2(0f, -size.y);
            // Kept so ClearCurrentScreen can restore the result color after a flash.
            _originalResultTmpColor = calculationResultTmp.color;
            enterButtonSR = enterButton.GetComponent<Image>();
            if (ExplainerFinished != null)
            {
                // Restores normal time once the explainer finishes, undoing the slow-down set in
                // Show.
                ExplainerFinished.AddListener(() =>
                {
                    Time.timeScale = 1.0f;
                });
            }
        }
        
        private void Start()
        {
            // The panel stays inactive until Show is called.
            mainPanel.gameObject.SetActive(false);
            originalPos = target.localPosition;
        }

        /// <summary>
        /// Starting at -1 forces the first Update to write the label unless the total is itself -1.
        /// </summary>
        private int _totalPriceCached = -1;
        private void Update()
        {
            // Rewriting only on change avoids allocating a new string every frame.
            if (_cashRegister && _cashRegister.TotalPrice != _totalPriceCached)
            {
                _totalPriceCached = _cashRegister.TotalPrice;
                totalPriceTmp.text = _totalPriceCached.ToString();
            }
            if (currentBump > 0)
            {
                // Linear decay: with decayRate 3, a bump of 6 reaches 0 after 2 seconds; the clamp
                // stops it going negative.
                currentBump -= decayRate * Time.deltaTime;
                currentBump = Mathf.Max(0f, currentBump);
            }
        }

        /// <summary>
        /// Shows the cash register UI and starts the animation to do so.
        /// </summary>
        public void Show(CashRegister cashRegister)
        {
            // TypeCharacter, unforced ClearCurrentScreen and ConfirmPrice dereference this, so
            // they need Show to have run first.
            _cashRegister = cashRegister;
            
            // Show the panel and update it.
            mainPanel.gameObject.SetActive(true);
            UpdateCalculation();
            transitionSound.Play();
            InventoryManagerUI.Instance.HideUI(true);
            // Start the animation.
            _mainPanelTween?.Kill();
            _rectTransform.anchoredPosition = _closedPanelFromPosition;
            _mainPanelTween = _rectTransform.DOAnchorPos(Vector2.zero, 0.25f).SetEase(Ease.OutBack).OnComplete( () =>
            {
                if (uiExplainer.gameObject.activeSelf)
                {
                    // Time is slowed to 0.15 only while the explainer has not reached its count;
                    // the ExplainerFinished listener sets it back to 1.
                    if (!uiExplainer.IsOverCount())
                    {
                        Time.timeScale = 0.15f;
                    }
                    uiExplainer.Explain();
                }
            } );
            
            // Gamepad input is enabled only while the panel is shown.
            cashRegisterGamepad.enabled = true;
            
            // Hides the quest tracker while the register is open; Hide sets its alpha back to 1.
            SingletonFindableMonobehavior<QuestObjectiveNotificationUI>.Instance.trackedCanvasGroup.alpha = 0;
        }

        /// <summary>
        /// Hides the cash register UI and starts the animation to do so.
        /// </summary>
        public void Hide()
        {
            cashRegisterGamepad.enabled = false;
            transitionSound.Play();
            InventoryManagerUI.Instance.HideUI(false);
            // Start the animation.
            _mainPanelTween?.Kill();
            _rectTransform.anchoredPosition = Vector2.zero;
            // SetUpdate(true) runs the slide on unscaled time, so it finishes at normal speed even
            // while timeScale is lowered. The clear on completion is forced so a lock or a waiting
            // customer cannot block it.
            _mainPanelTween = _rectTransform.DOAnchorPos(_closedPanelFromPosition, 0.25f).SetEase(Ease.InQuad).SetUpdate(true).OnComplete(() =>
            {
                ClearCurrentScreen(true);
                mainPanel.SetActive(false);
                SingletonFindableMonobehavior<QuestObjectiveNotificationUI>.Instance.trackedCanvasGroup.alpha = 1;
            });
        }

        public void TypeCharacter(string s)
        {
            // Input is dropped during a confirmation flash or while a customer waits at checkout.
            if (_locked || _cashRegister.CheckoutCustomer != null)
                return;
            Bump();
            // Characters are appended raw; whether the text is a valid expression is decided by
            // UpdateCalculation.
            calculationTmp.text += s;
            UpdateCalculation();
        }

        /// <summary>
        /// Clears the player's inputs on the gamepad, typically used to avoid distorted price values.
        /// </summary>
        public void ClearCurrentScreen(bool force = false)
        {
            // force skips the lock and customer checks; the tween callbacks and the checkout
            // animation rely on it.
            if (!force)
            {
                if (_locked || _cashRegister.CheckoutCustomer != null)
                    return;
            }


            calculationTmp.text = "";
            calculationResultTmp.text = "0";
            calculationResultTmp.color = _originalResultTmpColor;

            // Setting the flag stops a running CheckOutAnimation loop at its next pass.
            checkOutAnimationDone = true;
            
            calculationResultTmp.fontSize = resultFontSize;
            calculationResultTmp.color = new Color(0.498f, 0.439f, 0.541f);
            calculationResultTmp.alignment = TextAlignmentOptions.BottomRight;
            calculationTmp.fontSize = calculationFontSize;
            calculationTmp.color = new Color(0.984f, 1f, 0.525f);
            calculationTmp.alignment = TextAlignmentOptions.BottomRight;
            totalPriceTmp.color = new Color(0.498f, 0.439f, 0.541f);
            totalPriceTmp.alignment = TextAlignmentOptions.BottomRight;
            UpdateCalculation();
            _locked = false;
            // Puts back the font-size cap that AnimateCheckout raises.
            calculationResultTmp.fontSizeMax = calculationFontSize;
        }

        /// <summary>
        /// Confirms the currently evaluated item price or confirms the item arrival at the checkout counter,
        /// depending on what is happening.
        /// </summary>
        public void ConfirmPrice()
        {
            if (_locked)
                return;
            // A waiting customer takes priority over any typed expression; confirming serves them.
            if (_cashRegister.CheckoutCustomer)
            {
                _cashRegister.ServeCustomer();
                return;
            }
            if (_validExpression)
            {
                // Locking before the register call ignores repeated presses during the flash;
                // ConfirmPriceCleanUp unlocks when the flash completes.
                _locked = true;
                // Correct and SlightlyIncorrect each get their own color and sound; VeryIncorrect
                // and Invalid share the error color and sound.
                switch (_cashRegister.ConfirmPartialPrice(_partialPrice))
                {
                    case CashRegister.PartialPriceResult.Correct:
                calculationResultTmp.DOColor(successColor, flashTweenDuration).SetEase(Ease.Flash, numberOfFlashes).OnComplete(ConfirmPriceCleanUp);
                        RuntimeManager.PlayOneShot(beepFmodER);
                        SingletonFindableMonobehavior<GamepadManager>.Instance.Vibrate(2, 0.2f, false);
                        break;
                    case CashRegister.PartialPriceResult.SlightlyIncorrect:
                        calculationResultTmp.DOColor(slightlyIncorrectColor, flashTweenDuration).SetEase(Ease.Flash, numberOfFlashes).OnComplete(ConfirmPriceCleanUp);
                        RuntimeManager.PlayOneShot(beepDistortedFmodER);
                        SingletonFindableMonobehavior<GamepadManager>.Instance.Vibrate(2, 0.2f, false);
                        break;
                    case CashRegister.PartialPriceResult.VeryIncorrect:
                    case CashRegister.PartialPriceResult.Invalid:
                        calculationResultTmp.DOColor(incorrectColor, flashTweenDuration).SetEase(Ease.Flash, numberOfFlashes).OnComplete(ConfirmPriceCleanUp);
                        RuntimeManager.PlayOneShot(errorFmodER);
                        SingletonFindableMonobehavior<GamepadManager>.Instance.Vibrate(2, 0.2f, false);
                        break;
                }
            }
            else
            {
                // An expression that fails to evaluate never reaches the register: only the error
                // flash and sound play, without locking or vibration.
                calculationResultTmp.DOColor(incorrectColor, flashTweenDuration).SetEase(Ease.Flash, numberOfFlashes).OnComplete(ConfirmPriceCleanUp);
                RuntimeManager.PlayOneShot(errorFmodER);
            }
        }

        private void ConfirmPriceCleanUp()
        {
            // Resets the display and unlocks input for the next price.
            ClearCurrentScreen(true);
            _locked = false;
        }

        private void UpdateCalculation()
        {
            try
            {
                // DataTable.Compute evaluates the text as a data-column expression; 'x' is mapped
                // to '*' so the multiply key works, e.g. "3x4+2" becomes "3*4+2" and yields 14.
                _partialPrice = Convert.ToInt32(new System.Data.DataTable().Compute(calculationTmp.text.Replace('x', '*'), null));
                calculationResultTmp.text = _partialPrice.ToString();
                _validExpression = true;
            }
            catch (Exception)
            {
                // Any parse or conversion failure marks the expression invalid and leaves the
                // previous _partialPrice and result text unchanged.
                _validExpression = false;
            }
        }

        public bool checkingCustomerOut;
        /// <summary>
        /// Stop flag for CheckOutAnimation: AnimateCheckout clears it, and ClearCurrentScreen and
        /// AnimateCheckOutComplete set it.
        /// </summary>
        private bool checkOutAnimationDone;
        public void AnimateCheckout()
        {
            // DOKill stops pending color flashes without completing them, so their clean-up
            // callbacks do not run during checkout.
            calculationResultTmp.DOKill();
            totalPriceTmp.DOKill();
            // The forced clear sets the stop flag, so it must come before the flag is cleared for
            // the new loop.
            ClearCurrentScreen(true);
            checkOutAnimationDone = false;
            calculationResultTmp.text = checkoutRef.GetLocalizedString();
            calculationResultTmp.alignment = TextAlignmentOptions.Center;
            calculationResultTmp.fontSizeMax = calculationFontSize * checkOutSizeMultiplier;
            calculationResultTmp.fontSize = calculationFontSize * checkOutSizeMultiplier;
            totalPriceTmp.alignment = TextAlignmentOptions.Right;
            StartCoroutine(CheckOutAnimation());
        }

        private IEnumerator CheckOutAnimation()
        {
            // Starting at 1 means the first pass shows the non-highlighted sprite; after that the
            // two states alternate every 0.5 s.
            int colorNumber = 1;

            while (!checkOutAnimationDone)
            {
                if (colorNumber == 0)
                {
                    enterButtonSR.sprite = enterButtonHighlighted;
                    calculationResultTmp.color = new Color(0.117f, 0.462f, 0.451f);
                    totalPriceTmp.color = new Color(0.117f, 0.462f, 0.451f);
                    colorNumber = 1;

                    yield return new WaitForSeconds(0.5f);
                }
                else
                {
                    enterButtonSR.sprite = enterButtonNotHighlighted;
                    calculationResultTmp.color = new Color(0.569f, 0.858f, 0.412f);
                    totalPriceTmp.color = new Color(0.569f, 0.858f, 0.412f);
                    colorNumber = 0;

                    yield return new WaitForSeconds(0.5f);
                }
            }
        }

        public void AnimateCheckOutComplete()
        {
            enterButtonSR.sprite = enterButtonNotHighlighted;
            checkOutAnimationDone = true;
            calculationResultTmp.text = "0";
            calculationResultTmp.alignment = TextAlignmentOptions.BottomRight;
            calculationResultTmp.color = new Color(0.569f, 0.858f, 0.412f);
            totalPriceTmp.color = new Color(0.569f, 0.858f, 0.412f);

            StartCoroutine(TotalPriceCountdown());
        }

        private IEnumerator TotalPriceCountdown()
        {
            // Parses the displayed total, so the label must hold plain integer text, as Update
            // writes it.
            int priceNumber = int.Parse(totalPriceTmp.text);

            float waitTime = 0.1f;

            while (priceNumber > 0)
            {
                totalPriceTmp.text = (--priceNumber).ToString();
                // The delay shrinks by a fifth each step, so a total of 3 shows 2, 1 and 0 after
                // about 0.08, 0.064 and 0.051 s.
                waitTime *= 0.8f;
                yield return new WaitForSeconds(waitTime);
            }

            // Reached for any total that is not negative; it holds the zero for half a second
            // before the colors reset.
            if (priceNumber == 0)
            {
                totalPriceTmp.text = "0";
                yield return new WaitForSeconds(0.5f);
            }
            
            totalPriceTmp.alignment = TextAlignmentOptions.BottomRight;
            totalPriceTmp.color = new Color(0.498f, 0.439f, 0.541f);
        }
        public void Bump()
        {
            // Each press adds bumpIncrease up to the cap; with 3 per press and a cap of 25, the
            // ninth quick press is held at 25.
            currentBump += bumpIncrease;
            currentBump = Mathf.Min(currentBump, maxBumpDepth);

            float newY = -currentBump;
            // Horizontal jitter stays within a quarter of the current depth on either side.
            float newX = UnityEngine.Random.Range(-currentBump * 0.25f, currentBump * 0.25f); // Small random X movement
            Vector3 bumpPos = originalPos + new Vector3(newX, newY, 0);

            // Kills the previous move so overlapping bumps do not fight; the new sequence goes
            // down and back, each half taking bumpDuration / 2.
            target.DOKill();

            Sequence seq = DOTween.Sequence();
            seq.Append(target.DOLocalMove(bumpPos, bumpDuration / 2).SetEase(Ease.OutQuad));
            seq.Append(target.DOLocalMove(originalPos, bumpDuration / 2).SetEase(Ease.InQuad));
        }
        void UpdateLightController()
        {
            // Picks the night or day light-bar event from the clock's time of day.
            if (SingletonFindableMonobehavior<ClockManager>.Instance.GetTimeOfDay() == TimeOfDay.Night)
                ControllerLightBarManager.instance.ChangeColorGameEvent(ControllerLightBarManager.GameEvent.CashRegisterNight);
            else
                ControllerLightBarManager.instance.ChangeColorGameEvent(ControllerLightBarManager.GameEvent.CashRegisterDay);
        }
    }
}
