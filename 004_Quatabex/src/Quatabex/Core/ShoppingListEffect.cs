namespace Quatabex.Core {
    using UnityEngine;
    using UnityEngine.AddressableAssets;

    public class ShoppingListEffect : PosterEffect
    {

        //Vendor Names
        // Vendor_Cola, VendorApple, VendorChips,
        // VendorChocolate, VendorCleaner, VendorEnergy,
        // VendorHoodie, VendorMuffin, VendorPefferoni,
        // VendorPizza, VendorPopcorn, VendorSoap,
        // VendorSpoil, VendorWater
        public string VendorName;
        /// <summary>
        /// This is the chance contributed by one poster. PosterManager groups chances by the
        /// lower-cased VendorName, so letter case in the name has no effect.
        /// </summary>
        public int AddChance;

        public ShoppingListEffect(string uniqueID, string posterID, int decayDay, string vendorName, int addChance)
        {
            this.uniqueID = uniqueID;
            this.posterID = posterID;
            this.decayDay = decayDay;
            this.VendorName = vendorName;
            this.AddChance = addChance;
        }
    }
}
