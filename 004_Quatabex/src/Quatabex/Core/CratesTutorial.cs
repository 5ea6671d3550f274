using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Teaches unloading a delivery: the delivery truck brings tutorial crates, a key glyph points at the nearest
    /// crate still in the truck, and the tutorial completes once every crate has been taken out and the player has
    /// left the truck.
    /// </summary>
    public class CratesTutorial : Tutorial
    {
        [SerializeField] private GamepadGlyph key;
        [SerializeField] private Vector3 keyOffset;
        [SerializeField] private Transform player;

        [Header("Read only")] public List<Placeable> crates = new List<Placeable>();
        private Placeable _closestCrate;

        public override void StartTutorial()
        {
            if (isStarted || isCompleted)
            {
                return;
            }

            SingletonFindableMonobehavior<TruckDeliveryManager>.Instance.TutorialCrates();

            isStarted = true;
        }

        private void Update()
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            var truckDeliveryManager = SingletonFindableMonobehavior<TruckDeliveryManager>.Instance;
            if (truckDeliveryManager.tuturialWaitingForTruck)
            {
                return;
            }

            // Crates picked up are destroyed, leaving null entries
            crates.RemoveAll(crate => crate == null);

            if (crates.Count > 0)
            {
                if (!key.gameObject.activeSelf)
                {
                    key.gameObject.SetActive(true);
                }

                float minDistance = float.MaxValue;
                foreach (var crate in crates)
                {
                    float distance = Vector2.Distance(crate.transform.position, player.position);
                    if (distance < minDistance)
                    {
                        minDistance = distance;
                        _closestCrate = crate;
                    }
                }

                key.transform.position = _closestCrate.transform.position + keyOffset;
            }
            else
            {
                if (key.gameObject.activeSelf)
                {
                    key.gameObject.SetActive(false);
                }

                if (!truckDeliveryManager.playerInTruck)
                {
                    CompleteTutorial();
                }
            }
        }

        public override void CompleteTutorial()
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            isCompleted = true;
            tutorialCompleted.Invoke();
        }
    }
}
