/*
 * Counts sales of one randomly chosen commercial item toward the Challenge on the same GameObject.
 * While enabled, it listens to the checkout event. On each checkout it adds the chosen item's
 * count in the customer's inventory to the challenge.
 */
using System;
using System.Linq;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class SellItemChallengeListener : ChallengeListener
    {
        [SerializeField] CheckoutGameEvent CheckoutGameEvent;
        public CommercialItem item;
    
        public override string WhatIsCounted()
        {
            // Empty text when no item has been chosen yet.
            if (item == null)
            {
                return "";
            }
            return item.ItemName;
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
            int count = args.customer.InventoryHolder.Inventory.GetItemCount(item);
            _challenge.IncreaseCount(count);
        }

        public override void Randomize()
        {
            // Builds the pool from the available item ids that resolve to a CommercialItem, drops
            // one item id, then picks one entry at random.
            var allItemsList = SingletonFindableMonobehavior<GlobalDataManager>.Instance.AvailableItemsId
                .Select(id => SingletonScriptableObject<ItemDatabase>.Instance.GetItem(id)).OfType<CommercialItem>().ToArray();
            allItemsList=allItemsList.Where(item=>item.StringId!="item_fishmas_sticks").ToArray();
            item = allItemsList[UnityEngine.Random.Range(0, allItemsList.Length)];
        }
    }
}
