using System;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A change of a shelf's attraction caused by an object near it. Positive boosts only count for the wares
    /// the booster targets (see <see cref="ShelfBooster"/>); negative ones always count.
    /// </summary>
    [Serializable]
    public class ShelfBoost : Boost
    {
        public int attraction;
        public GameObject booster;
    }
}
