/*
 * Counts sales of one randomly chosen item type toward the Challenge on the same GameObject,
 * adding that type's count in each checking-out customer's inventory.
 */
using System;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class SellTypeChallengeListener : ChallengeListener
    {
        [SerializeField] CheckoutGameEvent CheckoutGameEvent;
        public CommercialItemType type;
    
        public override string WhatIsCounted()
        {
            // Display name of the type, used for the *what* placeholder.
            return CommercialItemTypeHelper.Instance.EnumToString(type);
        }

        private void OnEnable()
        {
            CheckoutGameEvent.AddListener(OnCheckout);
        }

        private void OnDisable()
        {
            CheckoutGameEvent.RemoveListener(OnCheckout);
        }

        void OnCheckout(CheckoutEventArgs args)
        {
            //count the total amount sold
            int count = args.customer.InventoryHolder.Inventory.GetTypeCount(type);
            _challenge.IncreaseCount(count);
        }

        public override void Randomize()
        {
            // A random index below the number of CommercialItemType values, cast to the enum.
            type = (CommercialItemType)UnityEngine.Random.Range(0, Enum.GetValues(typeof(CommercialItemType)).Length);
        }
    }
}
