namespace Quatabex.AI
{
    /// <summary>
    /// What a cell of the world grid is used for; agents exclude some of them from their searches.
    /// </summary>
    public enum AreaType
    {
        None,
        ShopFloor,
        Storage,
        Checkout,
        Outside
    }
}
