/*
 * SendDelivery turns a request into a Delivery with an absolute arrival day and minute and adds it
 * to pendingDeliveries. Each frame, Update checks that list against ClockManager and calls
 * TryDeliver on the parcels that are due, removing those it reports finished. TryDeliver gets the
 * inventory from GetReceiverInventory and adds the item stack by stack, lowering the stored
 * quantity as it goes. A partly delivered parcel therefore stays pending with only what is left.
 */
using System;
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    /// <summary>
    /// Parcels sent by dialogue ("item_deliver sender receiver item quantity"): after a delivery time the wares are
    /// put into the receiver's inventory, the player's ("player") or an NPC's. A parcel waits while its receiver is
    /// not in a loaded scene or has no room, and is delivered as far as there is room.
    /// </summary>
    public class DeliveryManager : SingletonFindableMonobehavior<DeliveryManager>
    {
        /// <summary>
        /// Receiver name that targets the player's inventory; it is matched ignoring case.
        /// </summary>
        public const string PlayerReceiverName = "player";

        [Serializable]
        public class Delivery
        {
            public string senderName;
            public string receiverName;
            public string itemId;
            public int quantity;
            public int arrivalDay;
            public int arrivalMinutes;
        }

        [Header("Settings")]
        [SerializeField] private int deliveryDurationMinutes = 60;

        [Header("Messages")]
        [SerializeField] private LocalizedString deliveryArrivedRef;
        [SerializeField] private LocalizedString deliveryArrivedBodyRef;

        /// <summary>
        /// Serialized, so pending parcels show in the inspector.
        /// </summary>
        [SerializeField] private List<Delivery> pendingDeliveries = new List<Delivery>();

        public void SendDelivery(string senderName, string receiverName, Item item, int quantity)
        {
            if (item == null || quantity <= 0 || string.IsNullOrEmpty(receiverName))
            {
                Debug.LogError($"[DeliveryManager]: Invalid delivery of {quantity} {item} from {senderName} to {receiverName}.");
                return;
            }

            var clock = ClockManager.Instance;
            int day = clock ? clock.dayCount : 0;
            // Without a clock, the parcel is dated from day 0, minute 0.
            int minutes = (clock ? clock.GetTotalMinutes() : 0) + deliveryDurationMinutes;
            // Minutes past a day roll over: a clock reading of 1410 plus 60 gives 1470, so the
            // parcel arrives one day later at minute 30.
            pendingDeliveries.Add(new Delivery
            {
                senderName = senderName,
                receiverName = receiverName,
                itemId = item.StringId,
                quantity = quantity,
                arrivalDay = day + minutes / (24 * 60),
                arrivalMinutes = minutes % (24 * 60)
            });
        }

        private void Update()
        {
            var clock = ClockManager.Instance;
            if (pendingDeliveries.Count == 0 || !clock)
            {
                return;
            }
            int day = clock.dayCount;
            int minutes = clock.GetTotalMinutes();
            // Runs backwards so RemoveAt does not shift entries that are still to be checked.
            for (int i = pendingDeliveries.Count - 1; i >= 0; i--)
            {
                var delivery = pendingDeliveries[i];
                // A later day counts as arrived whatever the minute.
                bool arrived = day > delivery.arrivalDay || (day == delivery.arrivalDay && minutes >= delivery.arrivalMinutes);
                if (arrived && TryDeliver(delivery))
                {
                    pendingDeliveries.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Puts what fits of the parcel into the receiver's inventory; true once all of it is delivered.
        /// </summary>
        private bool TryDeliver(Delivery delivery)
        {
            var item = ItemDatabase.Instance ? ItemDatabase.Instance.GetItem(delivery.itemId) : null;
            if (item == null)
            {
                Debug.LogError("[DeliveryManager]: Unknown delivered item " + delivery.itemId);
                // Returning true makes Update drop a parcel whose item id is unknown.
                return true;
            }

            IInventory inventory = GetReceiverInventory(delivery.receiverName, out bool toPlayer);
            if (inventory == null)
            {
                // With no receiver inventory the parcel waits and is tried again next frame.
                return false;
            }

            int delivered = 0;
            while (delivery.quantity > 0)
            {
                // Splits the parcel into stacks of at most MaxStack: 25 with a MaxStack of 10
                // gives 10, 10, then 5; a MaxStack of 0 or less puts everything in one stack.
                int amount = item.MaxStack > 0 ? Mathf.Min(item.MaxStack, delivery.quantity) : delivery.quantity;
                var stack = new ItemStack(item, amount);
                // A full inventory stops the loop here; the rest waits for a later frame.
                if (!inventory.CanAdd(stack, true))
                {
                    break;
                }
                var rest = inventory.Add(stack);
                // A null rest means the whole stack went in.
                int added = amount - (rest?.Quantity ?? 0);
                if (added <= 0)
                {
                    break;
                }
                delivery.quantity -= added;
                delivered += added;
            }

            // Only the player gets a message, and only for the amount that fit this time.
            if (delivered > 0 && toPlayer)
            {
                Messages.PostMessage(deliveryArrivedRef.GetLocalizedString(),
                    deliveryArrivedBodyRef.GetLocalizedString(delivery.senderName, delivered, item.ItemName), 8);
            }
            return delivery.quantity <= 0;
        }

        private static IInventory GetReceiverInventory(string receiverName, out bool toPlayer)
        {
            toPlayer = string.Equals(receiverName, PlayerReceiverName, StringComparison.OrdinalIgnoreCase);
            if (toPlayer)
            {
                var player = PlayerController.Instance;
                return player ? player.InventoryHolder.Inventory : null;
            }
            // An NPC receiver must be found by name and must carry an InventoryHolder.
            var npc = NPC.GetNPCByName(receiverName);
            if (!npc)
            {
                return null;
            }
            var holder = npc.GetComponent<InventoryHolder>();
            return holder ? holder.Inventory : null;
        }
    }
}
