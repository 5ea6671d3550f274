namespace Quatabex.Core
{
    /// <summary>
    /// The brand vendor a ware belongs to. Member names match the vendor names used by poster effects
    /// (compared lower-cased), so "VendorApple" posters affect wares of VendorName.VendorApple.
    /// </summary>
    public enum VendorName
    {
        none = 0,
        None = none,
        Vendor_Cola,
        VendorApple,
        VendorChips,
        VendorChocolate,
        VendorCleaner,
        VendorEnergy,
        VendorHoodie,
        VendorMuffin,
        VendorPefferoni,
        VendorPizza,
        VendorPopcorn,
        VendorSoap,
        VendorSpoil,
        VendorWater
    }
}
