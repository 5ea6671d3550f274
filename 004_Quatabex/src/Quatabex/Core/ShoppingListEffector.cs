/*
 * Builds a ShoppingListEffect carrying this component's configured vendor name and add chance, and
 * keeps it as the current effect.
 */
using UnityEngine;

namespace Quatabex.Core {
    public class ShoppingListEffector : PosterEffector
    {
        [SerializeField] private string vendorName;
        [SerializeField] private int addChance;

        public override PosterEffect CreateEffect(string uniqueID, string posterID, int decayDay)
        {
            effect = new ShoppingListEffect(uniqueID, posterID, decayDay, vendorName, addChance);
            return effect;
        }
    }
}
