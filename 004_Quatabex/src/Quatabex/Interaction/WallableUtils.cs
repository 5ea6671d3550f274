using Quatabex.Core;
using UnityEngine;

namespace Quatabex.Interaction
{
    public static class WallableUtils
    {
        /// <summary>
        /// Spawns the decayed version of a poster at the position, as a persistent object so that it stays until its
        /// own decay day.
        /// </summary>
        public static DecayedPoster SpawnDecayedPoster(string decayedPosterPrefabAddress, Vector3 position, PersistenceSystem persistenceSystem)
        {
            GameObject go = persistenceSystem
                .InstantiateAsync(decayedPosterPrefabAddress, position, Quaternion.identity, null)
                .WaitForCompletion();
            if (!go)
            {
                Debug.LogError($"[WallableUtils]: Could not spawn the decayed poster at address {decayedPosterPrefabAddress}");
                return null;
            }

            return go.GetComponent<DecayedPoster>();
        }
    }
}
