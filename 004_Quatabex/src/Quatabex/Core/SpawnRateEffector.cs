/*
 * Creates a SpawnRateEffect with this component's serialized modifier and keeps it as the current
 * effect.
 */
using UnityEngine;

namespace Quatabex.Core {
    public class SpawnRateEffector : PosterEffector
    {
        [SerializeField] private float modifier;

        public override PosterEffect CreateEffect(string uniqueID, string posterID, int decayDay)
        {
            effect = new SpawnRateEffect(uniqueID, posterID, decayDay, modifier);
            return effect;
        }
    }
}
