namespace Quatabex.Core
{
    /// <summary>
    /// Outcome of an interaction. Pass means the target did not handle it, so the selected item may be used instead.
    /// </summary>
    public enum InteractionResult
    {
        Pass,
        Success,
        Fail
    }
}
