namespace Quatabex.Core
{
    /// <summary>
    /// State of a social interaction (chat) between a customer and its interaction target.
    /// </summary>
    public enum CustomerInteractionStatus
    {
        None,
        Success,
        Failure
    }
}
