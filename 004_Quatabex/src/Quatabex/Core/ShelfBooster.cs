using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A decoration that makes shelves around it more attractive, either for wares of the target categories
    /// or, when no category is set, for the wares of the target vendor.
    /// </summary>
    public class ShelfBooster : MonoBehaviour
    {
        [Header("Boost")]
        public string boostName = "Booster";
        public int attraction = 1;
        [SerializeField] private float radius = 2.5f;

        [Header("Targets")]
        public List<CommercialItemType> targetCategories = new List<CommercialItemType>();
        public VendorName targetVendor = VendorName.None;

        private readonly List<BoostContainer> _boosted = new List<BoostContainer>();

        private void OnEnable()
        {
            ApplyToAll();
        }

        private void Start()
        {
            // The position is final by now when the booster was spawned by code.
            ApplyToAll();
        }

        private void OnDisable()
        {
            foreach (var container in _boosted)
            {
                if (container)
                {
                    container.RemoveBoostsFrom(gameObject);
                }
            }
            _boosted.Clear();
        }

        private void ApplyToAll()
        {
            foreach (var container in FindObjectsOfType<BoostContainer>())
            {
                TryApply(container);
            }
        }

        /// <summary>
        /// Boosts the container when it is within reach and not boosted by this booster yet.
        /// </summary>
        public bool TryApply(BoostContainer container)
        {
            if (!isActiveAndEnabled || !container || container.gameObject == gameObject)
            {
                return false;
            }
            if (Vector2.Distance(container.transform.position, transform.position) > radius || container.HasBoostFrom(gameObject))
            {
                return false;
            }

            container.AddBoost(new ShelfBoost { boostName = boostName, attraction = attraction, booster = gameObject });
            _boosted.Add(container);
            return true;
        }
    }
}
