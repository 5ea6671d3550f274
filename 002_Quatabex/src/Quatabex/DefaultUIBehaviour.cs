/*
 * Standard behaviour for a modal UI panel: enabling it pauses the clock, hides HUD elements, and
 * locks player movement and interaction according to its flags, and Close undoes this. Awake,
 * which Unity runs before the first OnEnable, creates the input actions that OnEnable enables, so
 * that order is required. Either the UI Exit action or gamepad Back (when
 * GamepadManager.InputEnabled is true) calls Close.
 */
using System.Collections.Generic;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Quatabex
{
    public class DefaultUIBehaviour : MonoBehaviour
    {
        [SerializeField] private List<UIInOutTweener> tweeners = new List<UIInOutTweener>();
        [SerializeField] private bool pauseTime = true;
        [SerializeField] private bool hideClock = true;
        [SerializeField] private bool hideInventory = true;
        [SerializeField] private bool hideQuests = true;
        [SerializeField] private bool stopPlayerMovement = true;
        [SerializeField] private bool stopInteractions = true;

        private PlayerInputActions _inputActions;
        private void OnEnable()
        {
            _inputActions.Enable();
            if (pauseTime) SingletonFindableMonobehavior<ClockManager>.Instance.Pause();
            if (hideClock) SingletonFindableMonobehavior<ClockAndMoneyUI>.Instance.Hide();
            if (hideInventory) InventoryManagerUI.Instance.HideUI(true);
            if (stopPlayerMovement) PlayerController.Instance.canMove = false;
            if (stopInteractions) SingletonFindableMonobehavior<InteractionSystem>.Instance.canInteract = false;
            // Game menu input is blocked every time the panel opens, whatever the flags are.
            SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.SetAcceptingInput(false);
            if (hideQuests) SingletonFindableMonobehavior<QuestObjectiveNotificationUI>.Instance.Hide();
        }

        private void Awake()
        {
            _inputActions = new PlayerInputActions();
            _inputActions.UI.Exit.performed += _ => { Close(); };

            _inputActions.GamepadUI.Back.performed += _ =>
            {
                if (GamepadManager.InputEnabled)
                {
                    Close();
                }
            };
        }

        private void OnDisable()
        {
            _inputActions.Disable();
        }

        /// <summary>
        /// Restores inventory, movement, interaction, clock UI, menu input and quest display
        /// unconditionally; only resuming the clock depends on its flag. Interaction is restored
        /// through SetCanInteractNextFrame, not by the direct assignment OnEnable uses.
        /// </summary>
        public void Close()
        {
            InventoryManagerUI.Instance.HideUI(false);
            PlayerController.Instance.canMove = true;
            SingletonFindableMonobehavior<InteractionSystem>.Instance.SetCanInteractNextFrame();
            SingletonFindableMonobehavior<ClockAndMoneyUI>.Instance.Show();
            SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.SetAcceptingInput(true);
            SingletonFindableMonobehavior<QuestObjectiveNotificationUI>.Instance.Show();
            if (pauseTime) SingletonFindableMonobehavior<ClockManager>.Instance.Resume();
            _inputActions.Disable();
            // When tweeners are assigned, each plays its out animation and this method does not
            // deactivate the object itself. When there are none, the panel is deactivated at once.
            if (tweeners.Count > 0)
            {
                foreach (var tweener in tweeners)
                {
                    tweener.AnimateOutManual(false);
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
    }
}
