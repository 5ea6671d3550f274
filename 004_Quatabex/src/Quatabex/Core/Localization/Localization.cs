namespace Quatabex.Core.Localization
{
    // The game's localization helpers' namespace, which ChallengeEntryUI imports; none of its types is used by
    // the files here.
    internal static class LocalizationNamespace
    {
    }
}
