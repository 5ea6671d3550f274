/*
 * Wall-mounted poster that can be picked back up and that feeds its effect into PosterManager. On
 * start it replaces itself with a decayed-poster object once its decayDay has been reached.
 * CreateEffect asks the attached effector to build the effect and registers it. A completed
 * pick-up plays the animation and sound, waits, then puts one WallableItem into the player's
 * inventory.
 */
using System.Collections;
using System.Collections.Generic;
using FMODUnity;
using Quatabex.Core;
using Quatabex.Interaction;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.EventSystems;
using static Quatabex.Utility.UtilityFunctions;
using UnityEngine.AddressableAssets;

namespace Quatabex.Core
{
    public class PosterWallable : Wallable
    {
        [SerializeField] private float pickupDuration = 0.5f;
        
        /// <summary>
        /// Hashed once and shared; used to fire the pick-up trigger.
        /// </summary>
        private static readonly int AnimPropPickedUp = Animator.StringToHash("PickedUp");

        public string uniqueID;
        public int decayDay;
        /// <summary>
        /// Seconds the pick-up coroutine waits before moving the poster into the inventory.
        /// </summary>
        [SerializeField] private float animDuration;

        //When true, the poster can't be picked up
        public bool noPickup;

        /// <summary>
        /// When unset, CreateEffect registers nothing.
        /// </summary>
        [SerializeField] private PosterEffector posterEffector;
        [SerializeField] private string decayedPosterPrefabAdress;

        [SerializeField] private PersistenceSystem persistenceSystem;

        [Header("Sound")]
        [SerializeField] private EventReference pickedUpSoundER;

        protected override void Awake() {
            base.Awake();
        }

        private void Start()
        {
            //Destroy stuff on game load. Primarily done so players don't receive effects when the poster is decayed.
            if (ClockManager.Instance.dayCount >= decayDay)
            {
                var go = WallableUtils.SpawnDecayedPoster(decayedPosterPrefabAdress, transform.position, persistenceSystem);
                // The decayed copy lives two more days: decayDay 10 gives a copy that
                // DecayedPoster removes on a load from day 12 on.
                go.decayDay = decayDay + 2;
                Destroy(gameObject);
            }
        }

        public void CreateEffect()
        {
            if (posterEffector != null)
            {
                // This poster's uniqueID becomes the effect's uniqueID and WallableId its
                // posterID, the two fields PosterManager deduplicates and counts by.
                PosterManager.Instance.RegisterPoster(posterEffector.CreateEffect(uniqueID, WallableId, decayDay));
            }
        }

        public override bool CanBePicked(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            // Pick-up is refused only when the poster is marked noPickup and its area disallows
            // take-backs.
            if (noPickup && !area.allowTakeBacks)
                return false;
            return true;
        }

        public override float PickUpDuration(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return pickupDuration;
        }

        public override bool OnPickUpStarted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            base.OnPickUpStarted(selectedItemStack, worldPosition);
            
            return true;
        }

        public override void OnPickUpCompleted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            // The item transfer happens in the coroutine after the animation, not here.
            StartCoroutine(PickUp());
        }

        public override void OnPickUpCanceled(ItemStack selectedItemStack, Vector2 worldPosition)
        {
        }

        protected override ItemStack GetDroppedItemStack()
        {
            // A pick-up returns exactly one of this wallable's item.
            return new ItemStack(this.WallableItem, 1);
        }

        private IEnumerator PickUp()
        {
            this.animator.SetTrigger(AnimPropPickedUp);
            
            // Sound
            RuntimeManager.PlayOneShot(pickedUpSoundER);
            
            yield return new WaitForSeconds(animDuration);

            // Goes to the player's inventory whatever ItemStack was passed to the pick-up
            // callbacks.
            FinalizePickup(PlayerController.Instance.InventoryHolder.Inventory);
            yield return null;
        }
    }
}
