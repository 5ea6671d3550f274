namespace Quatabex.Core
{
    /// <summary>
    /// Glyph sets, named after the device they show; compared with <see cref="GamepadManager.CurType"/>.
    /// </summary>
    public static class GlyphType
    {
        public const GamepadManager.GamepadType KeyboardMouse = GamepadManager.GamepadType.Keyboard;
        public const GamepadManager.GamepadType Xbox = GamepadManager.GamepadType.Xbox;
        public const GamepadManager.GamepadType Playstation = GamepadManager.GamepadType.Playstation;
        public const GamepadManager.GamepadType Switch = GamepadManager.GamepadType.Switch;
    }
}
