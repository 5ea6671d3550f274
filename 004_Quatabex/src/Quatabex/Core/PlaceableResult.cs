namespace Quatabex.Core
{
    /// <summary>
    /// Whether a placeable can go at a grid position, and if not, why.
    /// </summary>
    public enum PlaceableResult
    {
        CanPlace,
        OutOfBounds,
        Occupied,
        WrongAreaType,
        TooFarFromPlayer,
        Blocked
    }
}
