namespace Quatabex.Core
{
    /// <summary>
    /// Kinds of active input, compared with <see cref="GamepadManager.CurType"/>: Mouse is keyboard and mouse.
    /// </summary>
    public static class ActiveInputType
    {
        public const GamepadManager.GamepadType Mouse = GamepadManager.GamepadType.Keyboard;
    }
}
