/*
 * Shows one modal dialog at a time and pauses the game while it is open. It can show a message
 * with up to three buttons, or a text-entry field. Show or ShowTextBox fills in the widgets,
 * stores one callback per button, saves the current game state and switches it to Paused. Confirm,
 * Decline or Alternative first calls Close, which hides everything and restores the saved state,
 * and only then runs the stored callback. The Exit and Back input actions also lead to Decline,
 * but they only fire between an opening call and Close, because Close disables the action map.
 */
using System;
using DG.Tweening;
using FMODUnity;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;
using UnityEngine.Serialization;
using Quatabex.Core;
using Quatabex.Utility;

namespace Quatabex.UI
{
    public class ModalWindow : SingletonFindableMonobehavior<ModalWindow>
    {
        [Header("Main")]
        [SerializeField] private GameObject modalWindowBox;
        [SerializeField] private GameObject darkBackgroundPanel;

        [Header("Header")]
        [SerializeField] private Transform headerArea;
        [SerializeField] private TextMeshProUGUI titleTMP;

        [SerializeField] private Transform horizontalLayoutArea;
        [SerializeField] private Image horizontalImage;
        [SerializeField] private TextMeshProUGUI horizontalText;

        [Space]
        [SerializeField] private Transform verticalLayoutArea;
        [SerializeField] private Image verticalImage;
        [SerializeField] private TextMeshProUGUI verticalText;
        [SerializeField] private TMP_InputField inputField;

        [Header("Footer")]
        [SerializeField] private ClickButton confirmClickButton;
        [SerializeField] private ClickButton cancelClickButton;
        [SerializeField] private ClickButton alternativeClickButton;
        [SerializeField] private TextMeshProUGUI confirmButtonTMP;
        [SerializeField] private TextMeshProUGUI cancelButtonTMP;
        [SerializeField] private TextMeshProUGUI alternativeButtonTMP;

        [SerializeField] private GameObject glyphArea;
        [SerializeField] private EventReference fmodClickEventER;

        /// <summary>
        /// Set by the latest Show or ShowTextBox call. Each of those calls overwrites all three, so
        /// only the current dialog's callbacks are held.
        /// </summary>
        private Action _onConfirmedAction;
        private Action _onDeclineAction;
        private Action _onAlternativeAction;

        private bool _isOpen = false;
        public bool IsOpen => _isOpen;

        private RectTransform _rectTransform;
        /// <summary>
        /// Captured when the window opens and put back by Close. A second open call before Close
        /// would capture Paused here.
        /// </summary>
        private GameState _previousGameState;

        private PlayerInputActions _playerInputActions;

        /// <summary>
        /// The handlers attached here stay subscribed for the object's lifetime. Whether they run
        /// depends on enabling or disabling this action instance in Show, ShowTextBox and Close.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            _rectTransform = GetComponent<RectTransform>();

            _playerInputActions = new PlayerInputActions();

            //Keyboard
            _playerInputActions.UI.Exit.performed += _ =>
            {
                // Closes the window as if Cancel were pressed, even when no decline callback or
                // Cancel button was set. A null decline callback still closes the window.
                if (GamepadManager.InputEnabled) Decline();
            };
            
            //Gamepad
            _playerInputActions.GamepadUI.Back.performed += _ =>
            {
                if (GamepadManager.InputEnabled) Decline();
            };
        }

        /// <summary>
        /// Every footer button starts hidden and disabled, so nothing is clickable until an open
        /// call turns the needed buttons back on.
        /// </summary>
        private void OnEnable()
        {
            confirmClickButton.gameObject.SetActive(false);
            cancelClickButton.gameObject.SetActive(false);
            alternativeClickButton.gameObject.SetActive(false);

            glyphArea.SetActive(false);

            confirmClickButton.Disable();
            cancelClickButton.Disable();
            alternativeClickButton.Disable();
        }

        #region Callbacks

        /// <summary>
        /// Close runs before the callback, so a callback that opens another dialog finds the window
        /// already reset. That new dialog then saves the restored game state rather than Paused.
        /// </summary>
        public void Confirm()
        {
            Close();
            _onConfirmedAction?.Invoke();
        }

        public void Decline()
        {
            Close();
            _onDeclineAction?.Invoke();
        }

        public void Alternative()
        {
            Close();
            _onAlternativeAction?.Invoke();
        }

        #endregion

        /// <summary>
        /// Reverses an open call. Interaction is re-allowed from the next frame rather than at
        /// once.
        /// </summary>
        private void Close()
        {
            _isOpen = false;

            modalWindowBox.SetActive(false);
            darkBackgroundPanel.SetActive(false);
            glyphArea.SetActive(false);

            _playerInputActions.Disable();

            GameStateManager.SetGameState(_previousGameState);
            
            InteractionSystem.Instance.SetCanInteractNextFrame();

            // The clock is resumed in every level except the one named "PlayerCamper".
            if (LevelManager.Instance.CurrentLevelName != "PlayerCamper")
            {
                ClockManager.Instance.Resume();
            }
        }

        /// <summary>
        /// The layout value picks which content area is visible; both areas receive the same image
        /// and message. Confirm is always shown. Cancel and Alternative appear only when their
        /// callback is non-null, but their labels are set either way.
        /// </summary>
        public void Show(string title, Sprite sprite, string message, ModalWindowLayout layout,
            Action confirmAction, Action declineAction = null, Action alternativeAction = null,
            string confirmButtonText = "Confirm", string cancelButtonText = "Cancel",
            string alternativeButtonText = "Alternative")
        {
            _playerInputActions.Enable();
            
            horizontalLayoutArea.gameObject.SetActive(layout == ModalWindowLayout.Horizontal);
            verticalLayoutArea.gameObject.SetActive(layout == ModalWindowLayout.Vertical);
            inputField.gameObject.SetActive(false);

            bool hasTitle = !string.IsNullOrEmpty(title);
            headerArea.gameObject.SetActive(hasTitle);
            titleTMP.text = title;

            // A UnityEngine.Object converts to true only when it is non-null and not destroyed, so
            // a missing sprite hides both images.
            bool hasSprite = sprite;
            horizontalImage.gameObject.SetActive(hasSprite);
            verticalImage.gameObject.SetActive(hasSprite);
            horizontalImage.sprite = sprite;
            verticalImage.sprite = sprite;
            horizontalImage.SetNativeSize();
            verticalImage.SetNativeSize();

            horizontalText.text = message;
            verticalText.text = message;

            confirmClickButton.Enable();
            confirmClickButton.gameObject.SetActive(true);
            _onConfirmedAction = confirmAction;
            confirmButtonTMP.text = confirmButtonText;

            if (declineAction != null)
            {
                cancelClickButton.gameObject.SetActive(true);
                cancelClickButton.Enable();
            }
            else
            {
                cancelClickButton.gameObject.SetActive(false);
                cancelClickButton.Disable();
            }

            _onDeclineAction = declineAction;
            cancelButtonTMP.text = cancelButtonText;

            if (alternativeAction != null)
            {
                alternativeClickButton.gameObject.SetActive(true);
                alternativeClickButton.Enable();
            }
            else
            {
                alternativeClickButton.gameObject.SetActive(false);
                alternativeClickButton.Disable();
            }

            _onAlternativeAction = alternativeAction;
            alternativeButtonTMP.text = alternativeButtonText;

            glyphArea.SetActive(true);

            // Recomputes the layout under this RectTransform right away instead of at the next
            // layout pass, so sizes match the content just set.
            LayoutRebuilder.ForceRebuildLayoutImmediate(_rectTransform);

            _isOpen = true;
            modalWindowBox.SetActive(true);
            darkBackgroundPanel.SetActive(true);

            // Saves the state that Close will restore, then pauses. Interaction and the clock stay
            // blocked until Close.
            _previousGameState = GameStateManager.GameState;
            GameStateManager.SetGameState(GameState.Paused);

            InteractionSystem.Instance.canInteract = false;
            
            ClockManager.Instance.Pause();
        }

        /// <summary>
        /// Always uses the vertical layout with the input field shown. Each callback receives the
        /// field's text at the moment its button is pressed. A null validator counts as always
        /// valid. Cancel and Alternative are shown only when their callback is non-null.
        /// </summary>
        public void ShowTextBox(string title, Sprite sprite, string message,
            TMP_InputField.CharacterValidation characterValidation,
            Action<string> confirmAction, Action<string> declineAction = null, Action<string> alternativeAction = null,
            string confirmButtonText = "Confirm", string cancelButtonText = "Cancel",
            string alternativeButtonText = "Alternative", Func<string, bool> confirmValidation = null, Func<string, bool> alternativeValidation = null, string startingText = "")
        {
            _playerInputActions.Enable();
            
            horizontalLayoutArea.gameObject.SetActive(false);
            verticalLayoutArea.gameObject.SetActive(true);
            inputField.gameObject.SetActive(true);
            inputField.characterValidation = characterValidation;
            inputField.text = startingText;

            // These checks, and the ones against the starting text further down, can only enable a
            // button, never disable it.
            if (confirmValidation?.Invoke("") ?? true) confirmClickButton.Enable();
            if (alternativeValidation?.Invoke("") ?? true) alternativeClickButton.Enable();

            // Removes listeners left by an earlier ShowTextBox, so a previous dialog's validators
            // no longer drive the buttons.
            inputField.onValueChanged.RemoveAllListeners();
            inputField.onValueChanged.AddListener((text) =>
            {
                InputFieldValidation(text, confirmValidation, alternativeValidation);
            });

            bool hasTitle = !string.IsNullOrEmpty(title);
            headerArea.gameObject.SetActive(hasTitle);
            titleTMP.text = title;

            bool hasSprite = sprite;
            horizontalImage.gameObject.SetActive(hasSprite);
            verticalImage.gameObject.SetActive(hasSprite);
            horizontalImage.sprite = sprite;
            verticalImage.sprite = sprite;
            horizontalImage.SetNativeSize();
            verticalImage.SetNativeSize();

            horizontalText.text = message;
            verticalText.text = message;

            // Close does not clear the field, so these wrappers still read the typed text after
            // the window has hidden.
            _onConfirmedAction = () => { confirmAction?.Invoke(inputField.text); };
            confirmButtonTMP.text = confirmButtonText;
            if (confirmValidation?.Invoke(inputField.text) ?? true) confirmClickButton.Enable();

            bool isDeclineButtonActive = declineAction != null;
            cancelClickButton.gameObject.SetActive(isDeclineButtonActive);
            _onDeclineAction = () => { declineAction?.Invoke(inputField.text); };
            cancelButtonTMP.text = cancelButtonText;

            bool isAlternativeButtonActive = alternativeAction != null;
            alternativeClickButton.gameObject.SetActive(isAlternativeButtonActive);
            _onAlternativeAction = () => { alternativeAction?.Invoke(inputField.text); };
            alternativeButtonTMP.text = alternativeButtonText;
            if (alternativeValidation?.Invoke(inputField.text) ?? true) alternativeClickButton.Enable();

            LayoutRebuilder.ForceRebuildLayoutImmediate(_rectTransform);

            _isOpen = true;
            modalWindowBox.SetActive(true);
            darkBackgroundPanel.SetActive(true);

            glyphArea.SetActive(true);

            _previousGameState = GameStateManager.GameState;
            GameStateManager.SetGameState(GameState.Paused);
        }

        /// <summary>
        /// Runs on every text edit. A button is enabled when its validator returns true or no
        /// validator was given, and disabled otherwise. For example, with s =&gt; s.Length &gt; 0,
        /// typing "a" enables Confirm, and deleting it disables Confirm again.
        /// </summary>
        private void InputFieldValidation(string text, Func<string, bool> confirmValidation, Func<string, bool> alternativeValidation)
        {
            if (confirmValidation?.Invoke(text) ?? true) confirmClickButton.Enable();
            else confirmClickButton.Disable();
            if (alternativeValidation?.Invoke(text) ?? true) alternativeClickButton.Enable();
            else alternativeClickButton.Disable();
        }

        public void PlayClickSound()
        {
            RuntimeManager.PlayOneShot(fmodClickEventER);
        }
    }
}
