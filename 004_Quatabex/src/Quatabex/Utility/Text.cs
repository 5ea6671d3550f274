namespace Quatabex.Utility.Text
{
    // The text helpers' namespace, named by a using alias. It is a namespace and not a class, so that files
    // importing both Quatabex.Utility and UnityEngine.UI still mean the UI's Text by `Text`.
    internal static class TextNamespace
    {
    }
}
