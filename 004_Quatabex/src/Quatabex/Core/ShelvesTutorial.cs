/*
 * Runs a shelves tutorial: starting it asks the truck delivery manager to begin its
 * tutorial-shelves step. Then, once the truck is no longer being waited for, it keeps a glyph over
 * the shelf nearest the player. When every entry in shelves is null or destroyed and the player is
 * out of the truck, it hides the glyph and completes.
 */
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class ShelvesTutorial : Tutorial
    {
        [SerializeField] private GamepadGlyph key;
        [SerializeField] private Vector3 keyOffset;
        [SerializeField] private Transform player;

        /// <summary>
        /// Entries can turn null during play; Update counts and skips them rather than removing
        /// them.
        /// </summary>
        [Header("Read only")] public List<Placeable> shelves;
        private Placeable _closestPlaceable = null;

        public override void StartTutorial()
        {
            if (isStarted || isCompleted)
            {
                return;
            }

            // Called before isStarted is set, so Update does nothing until this call has returned.
            SingletonFindableMonobehavior<TruckDeliveryManager>.Instance.TutorialShelves();

            this.isStarted = true;
        }

        private void Update()
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            // While this flag is set the glyph is neither shown nor moved.
            if (SingletonFindableMonobehavior<TruckDeliveryManager>.Instance.tuturialWaitingForTruck)
            {
                return;
            }

            if (!key.gameObject.activeSelf)
            {
                key.gameObject.SetActive(true);
            }

            // Unity objects that were destroyed compare equal to null, so total counts only
            // shelves still present.
            int total = shelves.Count;
            foreach (var placeable in shelves)
            {
                if (placeable == null)
                {
                    total--;
                }
            }

            if (total > 0)
            {
                float minDistance = float.MaxValue;
                foreach (var placeable in shelves)
                {
                    if (placeable == null)
                    {
                        continue;
                    }

                    // Passing positions as Vector2 drops z, so nearness is measured in the x/y
                    // plane only.
                    var distance = Vector2.Distance(placeable.transform.position, player.transform.position);
                    if (distance < minDistance)
                    {
                        minDistance = distance;
                        _closestPlaceable = placeable;
                    }
                }

                // total > 0 guarantees the loop found at least one shelf, so _closestPlaceable is
                // set here.
                key.transform.position = _closestPlaceable.transform.position + keyOffset;
            }
            else
            {
                if (key.gameObject.activeSelf)
                {
                    key.gameObject.SetActive(false);
                }

                // Completion waits until the player has left the truck, so the check repeats every
                // frame until then.
                if (!SingletonFindableMonobehavior<TruckDeliveryManager>.Instance.playerInTruck)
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

            this.isCompleted = true;
            this.tutorialCompleted.Invoke();
        }
    }
}
