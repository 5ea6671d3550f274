namespace Quatabex.Utility
{
    /// <summary>
    /// Home of the game's general helper functions, imported with <c>using static</c> by the poster, shopping list
    /// and delivery code. None of its helpers is called by the code at hand, so it holds none.
    /// </summary>
    public static class UtilityFunctions
    {
    }
}
