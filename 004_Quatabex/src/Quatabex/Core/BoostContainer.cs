using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Holds the boosts currently applied to this placeable (a shelf), and recomputes the shelf's attraction
    /// whenever they change.
    /// </summary>
    public class BoostContainer : MonoBehaviour
    {
        public List<Boost> boosts = new List<Boost>();

        private void Start()
        {
            // Boosters placed before this container existed apply themselves now.
            foreach (var booster in FindObjectsOfType<ShelfBooster>())
            {
                booster.TryApply(this);
            }
        }

        public bool HasBoostFrom(GameObject booster)
        {
            if (boosts == null)
            {
                return false;
            }
            foreach (var boost in boosts)
            {
                if (boost is ShelfBoost shelfBoost && shelfBoost.booster == booster)
                {
                    return true;
                }
            }
            return false;
        }

        public void AddBoost(Boost boost)
        {
            if (boost == null)
            {
                return;
            }
            boosts ??= new List<Boost>();
            boosts.Add(boost);
            Refresh();
        }

        /// <summary>
        /// Removes every shelf boost caused by the given object.
        /// </summary>
        public void RemoveBoostsFrom(GameObject booster)
        {
            if (boosts == null)
            {
                return;
            }
            if (boosts.RemoveAll(b => b is ShelfBoost shelfBoost && (shelfBoost.booster == booster || !shelfBoost.booster)) > 0)
            {
                Refresh();
            }
        }

        private void Refresh()
        {
            var shelf = GetComponent<Shelf>();
            if (shelf)
            {
                shelf.CalculateAttraction();
            }
        }
    }
}
