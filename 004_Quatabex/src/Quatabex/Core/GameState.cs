namespace Quatabex.Core
{
    /// <summary>
    /// What the game is doing, as far as player input is concerned.
    /// </summary>
    public enum GameState
    {
        /// <summary>Free play: the player walks around and interacts.</summary>
        Default = 0,
        /// <summary>Older name of <see cref="Default"/>, kept by the shop's update.</summary>
        Game = Default,
        /// <summary>Older name of <see cref="Default"/>: nothing is demanding the player's input (waited on by doors and dialogue triggers).</summary>
        Passive = Default,
        /// <summary>A menu or the pause screen is open.</summary>
        Paused,
        /// <summary>The world goes on but the player has no control (dialogue, cutscene, day transition).</summary>
        PlayerInputPaused,
    }
}
