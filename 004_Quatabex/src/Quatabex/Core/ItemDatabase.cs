/*
 * Looks items up by StringId through a dictionary built lazily from the serialized list, with keys
 * compared ignoring case. The dictionary is rebuilt whenever the list's count differs from the
 * count at the last build; null entries are skipped, and among items sharing an id the first in
 * the list wins and the rest are logged as errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Every item of the game, found by StringId (case-insensitive). Loaded at "SingletonSO/ItemDatabase".
    /// </summary>
    [CreateAssetMenu(fileName = "ItemDatabase", menuName = "Quatabex/Items/Item Database")]
    public class ItemDatabase : SingletonScriptableObject<ItemDatabase>
    {
        [SerializeField] private List<Item> items = new();

        private Dictionary<string, Item> _itemsById;
        /// <summary>
        /// -1 never equals a list count, so the first lookup always builds the index.
        /// </summary>
        private int _indexedCount = -1;

        /// <summary>
        /// Returns a copied array of the keys rather than the dictionary's live key collection.
        /// </summary>
        public IEnumerable<string> ItemIds => Index().Keys.ToArray();
        public IReadOnlyList<Item> Items => items;

        public bool ItemExists(string stringId) => !string.IsNullOrEmpty(stringId) && Index().ContainsKey(stringId);

        /// <summary>The item with that StringId; null (and an error) when there is none.</summary>
        public Item GetItem(string stringId)
        {
            // A null or empty id skips the lookup, so it too logs the error and returns null.
            if (!string.IsNullOrEmpty(stringId) && Index().TryGetValue(stringId, out Item item))
                return item;

            Debug.LogError($"[{nameof(ItemDatabase)}]: No item with string id \"{stringId}\".", this);
            return null;
        }

        private Dictionary<string, Item> Index()
        {
            // Rebuilt when the list changed (assets are filled after creation).
            if (_itemsById == null || _indexedCount != items.Count)
            {
                _itemsById = new Dictionary<string, Item>(StringComparer.OrdinalIgnoreCase);
                foreach (Item item in items)
                {
                    if (!item)
                        continue;
                    if (_itemsById.ContainsKey(item.StringId))
                    {
                        Debug.LogError($"[{nameof(ItemDatabase)}]: Duplicate item string id \"{item.StringId}\".", this);
                        continue;
                    }
                    _itemsById.Add(item.StringId, item);
                }
                _indexedCount = items.Count;
            }
            return _itemsById;
        }
    }
}
