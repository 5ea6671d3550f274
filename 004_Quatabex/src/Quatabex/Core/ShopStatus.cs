namespace Quatabex.Core
{
    /// <summary>
    /// State of the shop.
    /// </summary>
    public enum ShopStatus
    {
        Closed = 0,
        Open = 1,
        IsClosing = 2
    }
}
