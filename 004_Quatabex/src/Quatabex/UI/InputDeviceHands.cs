using Quatabex.Core;

namespace Quatabex.UI
{
    /// <summary>
    /// How the player's hands are on the devices, compared with <see cref="GamepadManager.CurType"/>: TwoPlayer is
    /// one hand on the keyboard and one on the mouse.
    /// </summary>
    public static class InputDeviceHands
    {
        public const GamepadManager.GamepadType TwoPlayer = GamepadManager.GamepadType.Keyboard;
    }
}
