namespace Quatabex.Core
{
    /// <summary>The trade category of a ware: ordering tabs, shelf boosters, type challenges and type discounts.</summary>
    public enum CommercialItemType
    {
        Produce,
        Processed,
        AnimalProducts,
        Seafood,
        Drinks,
        Household
    }
}
