using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    /// <summary>
    /// Raised with the new device when the player switches between keyboard/mouse and a gamepad.
    /// </summary>
    [CreateAssetMenu(fileName = "GamepadGameEvent.asset", menuName = "Quatabex/Game Events/Gamepad")]
    public class GamepadGameEvent : GameEventBase<GamepadManager.GamepadType>
    {
    }
}
