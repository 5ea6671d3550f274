/*
 * Enables a keyboard-only trigger collider only while the current control scheme is keyboard. It
 * listens for gamepad changes while enabled and applies the current type as soon as it is enabled,
 * so the collider is correct before any change event arrives.
 */
using ScriptableObjectArchitecture;
using Quatabex.Core;
using UnityEngine;
using Quatabex.Utility;

public class ControllerTrigger : MonoBehaviour
{
    [SerializeField] private GamepadGameEvent gamepadChangedEvent;
    [SerializeField] private BoxCollider2D keyboardTrigger;

    private void OnEnable()
    {
        gamepadChangedEvent.AddListener(OnGamepadChangedEvent);
        OnGamepadChangedEvent(SingletonFindableMonobehavior<GamepadManager>.Instance.CurType);
    }

    private void OnDisable()
    {
        gamepadChangedEvent.RemoveListener(OnGamepadChangedEvent);
    }
    
    private void OnGamepadChangedEvent(GamepadManager.GamepadType gamepadType)
    {
        //if the controll schem is not keyboard. OTherwise enable the trigger
        if(gamepadType != GamepadManager.GamepadType.Keyboard) keyboardTrigger.enabled = false;
        else keyboardTrigger.enabled = true;    
    }
}
