/*
 * Rebuilds the list of unlocked wares, by looking up GlobalDataManager's available ids in
 * ItemDatabase, whenever the catalogue is enabled or the highlight changes. The list is sorted by
 * name and shown through a fixed set of entry slots, one page at a time. The page is clamped after
 * every rebuild or turn, so it always stays within the pages that exist.
 */
using System.Collections.Generic;
using System.Linq;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Quatabex.Core
{
    /// <summary>
    /// The price catalogue beside the cash register: the unlocked wares with their customer prices, a page at a
    /// time, with the ware currently at the front of the conveyor belt highlighted.
    /// </summary>
    public class CatalogueUI : SingletonFindableMonobehavior<CatalogueUI>
    {
        [Header("References")]
        [SerializeField] private List<TMP_Text> entryTexts = new List<TMP_Text>();
        [SerializeField] private List<Image> entryIcons = new List<Image>();
        [SerializeField] private TMP_Text pageTMP;

        [Header("Settings")]
        [SerializeField] private Color normalColor = Color.white;
        [SerializeField] private Color highlightColor = Color.yellow;

        private readonly List<CommercialItem> _wares = new List<CommercialItem>();
        private int _page;
        private Item _highlightedItem;

        /// <summary>
        /// One page holds as many wares as there are text slots, with at least 1 so the page math
        /// never divides by zero.
        /// </summary>
        private int PageSize => Mathf.Max(1, entryTexts.Count);
        /// <summary>
        /// Example: 7 wares with 3 slots gives ceil(2.33) = 3 pages. An empty list still counts as
        /// 1 page.
        /// </summary>
        private int PageCount => Mathf.Max(1, Mathf.CeilToInt(_wares.Count / (float)PageSize));

        private void OnEnable()
        {
            RefreshWares();
            UpdateEntries();
        }

        /// <summary>
        /// Highlights the ware's entry, turning to its page; null removes the highlight.
        /// </summary>
        public void HighlightItem(Item item)
        {
            _highlightedItem = item;
            RefreshWares();
            if (item is CommercialItem commercial)
            {
                int index = _wares.IndexOf(commercial);
                if (index >= 0)
                {
                    // Example: index 7 with PageSize 3 turns to page 2, the third page.
                    _page = index / PageSize;
                }
            }
            UpdateEntries();
        }

        public void TurnPage(int direction)
        {
            _page = Mathf.Clamp(_page + direction, 0, PageCount - 1);
            UpdateEntries();
        }

        private void RefreshWares()
        {
            _wares.Clear();
            var globalData = GlobalDataManager.Instance;
            var database = ItemDatabase.Instance;
            if (globalData && database)
            {
                // OfType drops ids that resolve to null or to items that aren't commercial. The
                // sort by name keeps entries in a stable order across rebuilds.
                _wares.AddRange(globalData.AvailableItemsId
                    .Select(id => database.GetItem(id))
                    .OfType<CommercialItem>()
                    .OrderBy(w => w.ItemName));
            }
            // A highlighted ware that isn't unlocked is added at the end so that its entry can
            // still be shown.
            if (_highlightedItem is CommercialItem highlighted && !_wares.Contains(highlighted))
            {
                _wares.Add(highlighted);
            }
            // Keeps the page valid when the list has shrunk since the last rebuild.
            _page = Mathf.Clamp(_page, 0, PageCount - 1);
        }

        private void UpdateEntries()
        {
            for (int i = 0; i < entryTexts.Count; i++)
            {
                // Slot i on page p shows ware p*PageSize+i. Slots past the end of the list are
                // blanked.
                int index = _page * PageSize + i;
                var ware = index < _wares.Count ? _wares[index] : null;
                var text = entryTexts[i];
                if (text)
                {
                    text.text = ware != null ? $"{ware.ItemName} {ware.CustomerPurchasePrice}" : "";
                    text.color = ware != null && ware == _highlightedItem ? highlightColor : normalColor;
                }
                // entryIcons may be shorter than entryTexts. The extra slots then show text
                // without an icon.
                if (i < entryIcons.Count && entryIcons[i])
                {
                    entryIcons[i].enabled = ware != null;
                    entryIcons[i].sprite = ware != null ? ware.sprite : null;
                }
            }
            if (pageTMP)
            {
                // Pages are shown counting from 1, for example "1 / 3".
                pageTMP.text = $"{_page + 1} / {PageCount}";
            }
        }
    }
}
