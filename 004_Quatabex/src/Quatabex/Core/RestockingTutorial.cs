/*
 * Drives a restocking tutorial: once started, each frame it rebuilds from the world's placeables
 * grid which items sit on shelves and which sit in crates. It then shows a glyph over the crate of
 * each listed ware that is neither shelved nor carried by the player, and completes once every
 * ware is on a shelf. Update runs CountStock, Hints and CheckForComplete in that order, so both
 * hints and completion use the stock counted in the same frame.
 */
using Bhik95.Grids;
using Quatabex.Utility;
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    public class RestockingTutorial : Tutorial
    {
        [SerializeField] private List<CommercialItem> wares;
        /// <summary>
        /// Indexed in step with wares, so keys[i] is the glyph for wares[i] and the list needs at
        /// least as many entries as wares.
        /// </summary>
        [SerializeField] private List<GamepadGlyph> keys;
        [SerializeField] private Vector3 keyOffset;
        [SerializeField] private PlayerInventoryHolder playerInventory;

        /// <summary>
        /// Item to the last crate found holding it; cleared and refilled by CountStock every frame
        /// while the tutorial runs.
        /// </summary>
        private Dictionary<Item, CratePlaceable> crateStock = new(7);
        private Dictionary<Item, ShelfPlaceable> shelfStock = new(7);

        /// <summary>
        /// Only raises the flag; stock counting and hints start on the next Update.
        /// </summary>
        public override void StartTutorial()
        {
            if (isStarted || isCompleted)
            {
                return;
            }


            this.isStarted = true;
        }

        /// <summary>
        /// Visits every grid cell column by column (x outer, y inner) and records cells whose Shelf
        /// component holds a non-null item stack.
        /// </summary>
        private void CountStock()
        {
            crateStock.Clear();
            shelfStock.Clear();

            var grid = SingletonFindableMonobehavior<World>.Instance.PlaceablesGrid;
            for (int x = 0; x < grid.GridSize.x; x++)
            {
                for (int y = 0; y < grid.GridSize.y; y++)
                {
                    var placeable = grid.Get(x, y);
                    if (placeable != null)
                    {
                        // Check for Shelf or Crate
                        var shelf = placeable.GetComponent<Shelf>();
                        if (shelf != null && shelf.EntityItem != null && shelf.EntityItem.ItemStack != null)
                        {
                            var itemStack = shelf.EntityItem.ItemStack;

                            // A cell counts as shelf stock if it has a ShelfPlaceable; the crate
                            // lookup runs only when that component is absent, so one cell never
                            // lands in both maps.
                            var shelfPlaceable = placeable.GetComponent<ShelfPlaceable>();
                            if (shelfPlaceable != null)
                            {
                                // When several cells hold the same item, the one scanned last
                                // wins, e.g. cells (0,3) and (2,1) both holding an item leave
                                // (2,1) stored.
                                if (shelfStock.ContainsKey(itemStack.Item))
                                {
                                    shelfStock[itemStack.Item] = shelfPlaceable;
                                }
                                else
                                {
                                    shelfStock.Add(itemStack.Item, shelfPlaceable);
                                }
                            }
                            else
                            {
                                var cratePlaceable = placeable.GetComponent<CratePlaceable>();
                                if (cratePlaceable != null)
                                {
                                    if (crateStock.ContainsKey(itemStack.Item))
                                    {
                                        crateStock[itemStack.Item] = cratePlaceable;
                                    }
                                    else
                                    {
                                        crateStock.Add(itemStack.Item, cratePlaceable);
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Hides a ware's glyph if it is shelved or the player holds at least one, shows it over
        /// the crate if the ware is only in a crate, and hides it otherwise.
        /// </summary>
        private void Hints()
        {
            for (int i = 0; i < wares.Count; i++)
            {
                if (shelfStock.ContainsKey(wares[i]) || playerInventory.Inventory.GetItemCount(wares[i]) > 0)
                {
                    // We already have this item on shelf
                    keys[i].gameObject.SetActive(false);
                }
                else if (crateStock.ContainsKey(wares[i]))
                {
                    // We already have this item in crate
                    keys[i].gameObject.SetActive(true);
                    // Follows the crate each frame, so a moved crate carries its glyph with it.
                    keys[i].transform.position = crateStock[wares[i]].transform.position + keyOffset;
                }
                else
                {
                    // We don't have the item at all
                    keys[i].gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Stops at the first ware missing from shelfStock; an empty wares list therefore completes
        /// straight away.
        /// </summary>
        private void CheckForComplete()
        {
            bool isCompleted = true;
            for (int i = 0; i < wares.Count; i++)
            {
                var item = wares[i];

                if (!shelfStock.ContainsKey(item))
                {
                    isCompleted = false;
                    return;
                }
            }

            if (isCompleted)
                CompleteTutorial();
        }

        /// <summary>
        /// Does nothing before StartTutorial or after completion, which also stops the per-frame
        /// grid scan.
        /// </summary>
        private void Update()
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            CountStock();
            Hints();
            CheckForComplete();
        }

        /// <summary>
        /// Guarded so the completion event fires at most once, and never before the tutorial has
        /// started.
        /// </summary>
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
