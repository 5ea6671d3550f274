/*
 * Pauses gameplay and hides HUD elements while this UI object is active, and restores them when it
 * is closed or disabled. Awake builds a private input action set whose Exit and gamepad Back
 * actions call Close. OnEnable turns that set on, pauses the clock and turns off the clock and
 * money display, the inventory UI, player movement, interaction, game menu input and quest
 * notifications. Close either animates its tweeners out or deactivates the object, and puts the
 * HUD and controls back. OnDisable does the same and also resumes the clock, which Close does not
 * do itself.
 */
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using System.Collections.Generic;
using UnityEngine;


namespace Quatabex
{
    public class DefaultUIBehaviour : MonoBehaviour
    {
        /// <summary>
        /// When this list is empty, Close deactivates the object directly instead of animating out.
        /// </summary>
        [SerializeField] private List<UIInOutTweener> tweeners = new List<UIInOutTweener>();
        private PlayerInputActions _inputActions;


        private void OnEnable()
        {
            // Unity runs Awake before OnEnable on the same object, so _inputActions is already
            // created here.
            _inputActions.Enable();

            SingletonFindableMonobehavior<ClockManager>.Instance.Pause();
            SingletonFindableMonobehavior<ClockAndMoneyUI>.Instance.Hide();
            InventoryManagerUI.Instance.HideUI(true);
            PlayerController.Instance.canMove = false;
            SingletonFindableMonobehavior<InteractionSystem>.Instance.canInteract = false;
            SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.SetAcceptingInput(false);
            SingletonFindableMonobehavior<QuestObjectiveNotificationUI>.Instance.Hide();
        }


        private void Awake()
        {
            _inputActions = new PlayerInputActions();

            _inputActions.UI.Exit.performed += _ => Close();
            _inputActions.GamepadUI.Back.performed += _ =>
            {
                // Back closes only while gamepad input is enabled, but Exit closes in every case.
                if (GamepadManager.InputEnabled == true)
                    Close();
            };

        }


        private void OnDisable()
        {
            InventoryManagerUI.Instance.HideUI(false);
            PlayerController.Instance.canMove = true;
            SingletonFindableMonobehavior<InteractionSystem>.Instance.SetCanInteractNextFrame();
            SingletonFindableMonobehavior<ClockAndMoneyUI>.Instance.Show();
            SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.SetAcceptingInput(true);
            SingletonFindableMonobehavior<QuestObjectiveNotificationUI>.Instance.Show();
            SingletonFindableMonobehavior<ClockManager>.Instance.Resume();
            _inputActions.Disable();
        }


        public void Close()
        {
            if (tweeners.Count > 0)
            {
                foreach (UIInOutTweener tweener in tweeners)
                {
                    tweener.AnimateOutManual(false);
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
            
            InventoryManagerUI.Instance.HideUI(false);
            PlayerController.Instance.canMove = true;
            SingletonFindableMonobehavior<InteractionSystem>.Instance.SetCanInteractNextFrame();
            SingletonFindableMonobehavior<ClockAndMoneyUI>.Instance.Show();
            SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.SetAcceptingInput(true);
            SingletonFindableMonobehavior<QuestObjectiveNotificationUI>.Instance.Show();
            _inputActions.Disable();
        }

    }
}
