/*
 * Closes a target object from either a configurable input action or the gamepad Back button, and
 * blocks game menu input while this component is enabled. Handlers added in OnEnable are removed
 * in OnDisable, so enabling the component again doesn't stack duplicate subscriptions.
 */
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Quatabex
{
    public class CloseOnExitPress : MonoBehaviour
    {
        [SerializeField] private InputActionReference closeAction;
        [SerializeField] private GameObject objectToBeClosed;

        private PlayerInputActions _playerInputActions;

        private void Awake()
        {
            _playerInputActions = new PlayerInputActions();
            // The gamepad path closes only when GamepadManager.InputEnabled is true; the
            // closeAction path does not check it.
            _playerInputActions.GamepadUI.Back.performed += _ =>
            {
                if (GamepadManager.InputEnabled)
                {
                    objectToBeClosed.SetActive(false);
                }
            };
        }

        private void OnEnable()
        {
            SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.SetAcceptingInput(false);
            _playerInputActions.Enable();
            closeAction.action.Enable();
            closeAction.action.performed += OnCloseUI;
        }

        private void OnDisable()
        {
            // Game menu input is restored whenever this component is disabled, including when
            // closing the target also deactivates this object.
            SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.SetAcceptingInput(true);
            _playerInputActions.Disable();
            closeAction.action.performed -= OnCloseUI;
            closeAction.action.Disable();
        }

        private void OnDestroy()
        {
            _playerInputActions?.Dispose();
        }

        private void OnCloseUI(InputAction.CallbackContext context)
        {
            objectToBeClosed.SetActive(false);
        }
    }
}
