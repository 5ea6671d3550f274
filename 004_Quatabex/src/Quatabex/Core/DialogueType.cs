namespace Quatabex.Core
{
    /// <summary>
    /// How a dialogue takes over the game: Blocking stops the player and frames the camera on both speakers,
    /// NotBlocking shows a bubble over the NPC while the game goes on, Cutscene runs with the cutscene camera
    /// and UI, System waits for the player on every line.
    /// </summary>
    public enum DialogueType
    {
        Blocking,
        NotBlocking,
        Cutscene,
        System
    }
}
