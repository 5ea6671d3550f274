using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// How one button looks on one kind of gamepad.
    /// </summary>
    [CreateAssetMenu(fileName = "GamepadButtonStyle", menuName = "Quatabex/Gamepad Button Style")]
    public class GamepadButtonStyle : ScriptableObject
    {
        public Sprite icon;
    }
}
