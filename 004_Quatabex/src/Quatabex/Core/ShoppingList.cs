using System;
using System.Collections.Generic;
using System.Linq;
using Quatabex.Core;
using Quatabex.Interaction;
using UnityEngine;
using static Quatabex.Utility.UtilityFunctions;

namespace Quatabex.Core
{
    /// <summary>
    /// This class is used to store shopping list data between the data classes and UI classes.
    /// </summary>
    public class ShoppingList
    {
        /// <summary>
        /// Maps each item to its wanted count, where an absent item means zero.
        /// </summary>
        private readonly Dictionary<Item, int> _dictionary = new Dictionary<Item, int>();
        
        //The requirements of the list.
        public event Action<Item, int> WantedItemChanged;
        //Don't need the items, just whether the list is empty.
        public event Action Cleared;
        
        public void AddWantedItem(Item item, int quantity)
        {
            // Zero quantities are ignored without raising an event. Other amounts add to the
            // total, and the event carries the new total.
            if (quantity == 0)
                return;
            
            if (_dictionary.ContainsKey(item))
            {
                _dictionary[item] += quantity;
            }
            else
            {
                _dictionary[item] = quantity;
            }
            WantedItemChanged?.Invoke(item, _dictionary[item]);
        }

        public void RemoveWantedItem(Item item)
        {
            // The event fires only for items that were on the list.
            if (_dictionary.ContainsKey(item))
            {
                _dictionary.Remove(item);

                // we can invoke this regardless of whether item was removed, since 0 == not in the list.
                WantedItemChanged?.Invoke(item, 0);
            }
        }
        
        public void AddWantedItem(string itemStringId, int quantity)
        {
            AddWantedItem(ItemDatabase.Instance.GetItem(itemStringId), quantity);
        }
        

        // Determines if there are any pending items that have been bought that are in-transit.
        // If so, the UI will notify the player that an item has been bought.
        public bool IsItemPending(Item item, IInventory inventory)
        {
            if (!_dictionary.ContainsKey(item))
            {
                return false;
            }
            return _dictionary[item] > inventory.GetItemCount(item);
        }

        public int GetWantedQuantity(Item item)
        {
            if (_dictionary.ContainsKey(item))
                return _dictionary[item];
            return 0;
        }
        
        public List<Item> GetWantedItems()
        {
            return _dictionary.Keys.ToList();
        }
        /// <summary>
        /// An empty list counts as all owned.
        /// </summary>
        public bool AllWantedIsOwned(IInventory inventory)
        {
            foreach (Item key in _dictionary.Keys)
            {
                if (inventory.GetItemCount(key) < _dictionary[key])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the first short item in dictionary order, or null when nothing is short.
        /// </summary>
        public Item GetMissingItem(IInventory inventory)
        {
            foreach (Item key in _dictionary.Keys)
            {
                if (inventory.GetItemCount(key) < _dictionary[key])
                    return key;
            }
            return null;
        }

        /// <summary>
        /// Listeners get only Cleared here, never a WantedItemChanged per removed item.
        /// </summary>
        public void Clear()
        {
            _dictionary.Clear();
            Cleared?.Invoke();
        }
    }
}
