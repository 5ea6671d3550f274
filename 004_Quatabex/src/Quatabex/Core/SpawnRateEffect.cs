/*
 * Poster effect that lowers customer spawning; PosterManager subtracts each one's modifier from a
 * base factor of 1.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Quatabex.Core
{
    public class SpawnRateEffect : PosterEffect
    {
        public float modifier = 0.05f;

        public SpawnRateEffect(string uniqueID, string posterID, int decayDay, float modifier)
        {
            this.uniqueID = uniqueID;
            this.posterID = posterID;
            this.decayDay = decayDay;
            this.modifier = modifier;
        }
    }
}
