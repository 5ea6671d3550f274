// Stand-in for Sirenix.Utilities (Odin Inspector, not available here): the string extension the game calls.
namespace Sirenix.Utilities
{
    public static class StringExtensions
    {
        public static bool IsNullOrWhitespace(this string str) => string.IsNullOrWhiteSpace(str);
    }
}
