namespace Quatabex.Core
{
    /// <summary>
    /// State of the shop. Closed must stay 0: the conveyor belt treats a zero status as a closed shop.
    /// </summary>
    public enum ShopStatus
    {
        Closed = 0,
        Open = 1,
        IsClosing = 2
    }
}
