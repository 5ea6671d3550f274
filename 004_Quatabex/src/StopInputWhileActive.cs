/*
 * Makes a UI panel modal while it is active. Enabling it pauses the clock, hides the inventory UI,
 * stops player movement and interaction, and blocks the game menu; disabling it restores all of
 * these and invokes onDisabled. Close runs on the UI Exit action, or on the gamepad Back action
 * while gamepad input is enabled. It restores the same state, then either animates the listed
 * tweeners out or deactivates the object directly.
 */
using System.Collections.Generic;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using VikingCrew.Tools.UI;

public class StopInputWhileActive : MonoBehaviour
{

    private PlayerInputActions _inputActions;
    [Header("UI Tweener")]
    [SerializeField] private List<UIInOutTweener> tweenersToAnimateOut = new List<UIInOutTweener>();
    
    [Header("Called when this object disables")] 
    [SerializeField] private UnityEvent onDisabled;
    
    private void Awake()
    {
        // This instance has its own input actions, enabled only while the object is active, so the
        // Exit and Back callbacks fire only then.
        _inputActions = new PlayerInputActions();

        _inputActions.UI.Exit.performed += _ =>
        {
            Close();
        };
        
        _inputActions.GamepadUI.Back.performed += _ =>
        {
            if (GamepadManager.InputEnabled)
            {
                Close();
            }
        };
    }

    void OnEnable()
    {
        _inputActions.Enable();
        SingletonFindableMonobehavior<ClockManager>.Instance.Pause();
        InventoryManagerUI.Instance.HideUI(true);
        PlayerController.Instance.canMove = false;
        SingletonFindableMonobehavior<InteractionSystem>.Instance.canInteract = false;
        SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.SetAcceptingInput(false);
    }

    void OnDisable()
    {
        InventoryManagerUI.Instance.HideUI(false);
        PlayerController.Instance.canMove = true;
        SingletonFindableMonobehavior<InteractionSystem>.Instance.SetCanInteractNextFrame();
        SingletonFindableMonobehavior<ClockManager>.Instance.Resume();
        SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.SetAcceptingInput(true);
        _inputActions.Disable();
        
        onDisabled?.Invoke();
    }

    public void Close()
    {
        InventoryManagerUI.Instance.HideUI(false);
        PlayerController.Instance.canMove = true;
        SingletonFindableMonobehavior<InteractionSystem>.Instance.SetCanInteractNextFrame();
        SingletonFindableMonobehavior<ClockManager>.Instance.Resume();
        SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.SetAcceptingInput(true);
        _inputActions.Disable();

        // Tweeners are used only when the first entry is set; otherwise the object is switched off
        // here, which runs OnDisable and repeats the restore steps.
        if (tweenersToAnimateOut.Count > 0 && tweenersToAnimateOut[0] != null)
        {
            foreach (var tween in tweenersToAnimateOut)
            {
                if (tween != null)
                {
                    tween.AnimateOutManual(true);
                }
            }
        }
        else
        {
            gameObject.SetActive(false);
        }
    }
}
