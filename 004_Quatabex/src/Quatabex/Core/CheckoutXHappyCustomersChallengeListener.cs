/*
 * While enabled, this listens to the checkout event and adds one to the challenge count for each
 * checkout whose score reaches ShopStatsData.Happy.
 */
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>Counts the customers who leave the register happy (or better) for a challenge.</summary>
    public class CheckoutXHappyCustomersChallengeListener : ChallengeListener
    {
        [SerializeField] CheckoutGameEvent CheckoutGameEvent;

        public override string WhatIsCounted()
        {
            return "";
        }

        private void OnEnable()
        {
            // Paired with OnDisable, so a disabled listener stops counting and re-enabling it
            // doesn't register it twice.
            CheckoutGameEvent.AddListener(OnCheckout);
        }

        private void OnDisable()
        {
            CheckoutGameEvent.RemoveListener(OnCheckout);
        }

        void OnCheckout(CheckoutEventArgs args)
        {
            // Uses >= so that scores above Happy count as well.
            if (args.score >= ShopStatsData.Happy)
            {
                _challenge.IncreaseCount(1);
            }
        }

        public override void Randomize()
        {
        }
    }
}
