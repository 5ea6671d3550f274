namespace Quatabex.Core
{
    /// <summary>
    /// The part of the day as the light sees it: what the world looks like, not what the shop does.
    /// </summary>
    public enum TimeOfDay
    {
        Morning,
        Afternoon,
        Evening,
        Night,
    }
}
