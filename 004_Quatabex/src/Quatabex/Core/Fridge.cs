/*
 * Holds at most one ItemStack of a single CommercialItem, up to capacity units, filtered by
 * required and excluded item tags. Wares come in from the player's selected stack, or from any
 * caller, through AddToFridge. They go out through TakeFromFridge or the pick-up callbacks, which
 * move them into the player's inventory. The ItemStack setter is the one place that swaps the
 * stored stack: it moves the OnChanged subscription, turns empty stacks into null and records the
 * last ware id, which UpdateGfx shows as a hint while the fridge is empty.
 */
using System.Linq;
using FMODUnity;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    /// <summary>
    /// A fixed shop fridge holding one stack of cooled wares. The player stocks it (see
    /// <see cref="FridgeInteraction"/>) and takes wares back out by picking it; customers and employees use
    /// <see cref="ItemStack"/>, <see cref="AddToFridge"/> and <see cref="TakeFromFridge"/>.
    /// </summary>
    public class Fridge : MonoBehaviour, IPickable
    {
        [Header("Settings")]
        public int capacity = 20;
        [SerializeField] private LocalizedString fridgeRef = new LocalizedString("UI", "Fridge");
        [SerializeField] private ItemTag[] requiredTags = new ItemTag[0];
        [SerializeField] private ItemTag[] excludedTags = new ItemTag[0];
        [SerializeField] private float pickUpDuration = 0.5f;

        [Header("References")]
        [SerializeField] private SpriteRenderer itemRenderer;
        [SerializeField] private SpriteRenderer previousItemIndicator;
        [SerializeField] private TMP_Text quantityTMP;

        [Header("Audio")]
        [SerializeField] private EventReference placedSoundER;
        [SerializeField] private EventReference pickedUpSoundER;
        [SerializeField] private EventReference failSoundER;

        /// <summary>
        /// Switches the next player transfer from 5 units to 1; it is cleared by the next player
        /// add or pick-up that gets past its first check, even if that transfer then fails.
        /// </summary>
        public bool moveOneWare;

        private ItemStack _itemStack;
        /// <summary>
        /// Id of the ware last stored; it is kept after the fridge empties so the indicator can
        /// still show it.
        /// </summary>
        private string _lastEntityItemId = "";

        public LocalizedString FridgeRef => fridgeRef;

        /// <summary>
        /// The wares in the fridge, null when it is empty. An emptied stack is cleared automatically.
        /// </summary>
        public ItemStack ItemStack
        {
            get => _itemStack;
            set
            {
                // Unsubscribing first means a stack handed out of the fridge no longer updates or
                // clears this fridge.
                if (_itemStack != null)
                {
                    _itemStack.OnChanged -= OnItemStackChanged;
                }
                // An empty stack is stored as null, so every other method can treat null as the
                // only empty state.
                _itemStack = value != null && !value.IsEmpty ? value : null;
                if (_itemStack != null)
                {
                    _itemStack.OnChanged += OnItemStackChanged;
                    _lastEntityItemId = _itemStack.Item.StringId;
                }
                UpdateGfx();
            }
        }

        private void Start()
        {
            UpdateGfx();
        }

        private void OnItemStackChanged()
        {
            // A stack drained from outside, such as by Take, empties the fridge through the
            // setter, which drops the subscription and shows the previous-ware indicator.
            if (_itemStack != null && _itemStack.IsEmpty)
            {
                ItemStack = null;
                return;
            }
            UpdateGfx();
        }

        /// <summary>
        /// Remembers the ware last kept in the fridge (restored from a save), shown while the fridge is empty.
        /// </summary>
        public void SetLastEntityItemId(string itemId)
        {
            _lastEntityItemId = itemId ?? "";
            UpdateGfx();
        }

        public bool CanAddToFridge()
        {
            var player = PlayerController.Instance;
            if (!player)
            {
                return false;
            }
            ItemStack selected = player.InventoryHolder.GetSelectedItemStack();
            if (selected == null || !(selected.Item is CommercialItem))
            {
                return false;
            }
            if (HasExcludedTags(selected) || IsMissingRequiredTags(selected))
            {
                return false;
            }
            // A non-empty fridge takes only the very same item and only while below capacity; an
            // empty one takes any stack that passed the tag checks.
            if (_itemStack != null)
            {
                return selected.Item == _itemStack.Item && _itemStack.Quantity < capacity;
            }
            return true;
        }

        public InteractionResult AddToFridgeFromPlayerInventory()
        {
            var inventoryHolder = PlayerController.Instance.InventoryHolder;
            ItemStack selected = inventoryHolder.GetSelectedItemStack();
            if (selected == null)
            {
                return InteractionResult.Pass;
            }

            int amount = moveOneWare ? 1 : 5;
            moveOneWare = false;
            var result = AddToFridge(selected, amount, out ItemStack remainder);
            if (result == InteractionResult.Success)
            {
                // The selected slot is overwritten only on success; remainder is null when the
                // whole stack went in, which empties the slot.
                inventoryHolder.SetSelectedItemStack(remainder);
            }
            return result;
        }

        /// <summary>
        /// Moves up to maxAmount units of the stack into the fridge; what is left of the stack is returned in
        /// remainder (null when everything went in).
        /// </summary>
        public InteractionResult AddToFridge(ItemStack itemStack, int maxAmount, out ItemStack remainder)
        {
            remainder = itemStack;
            if (itemStack == null || itemStack.Item == null || itemStack.Quantity <= 0)
            {
                RuntimeManager.PlayOneShot(failSoundER);
                return InteractionResult.Fail;
            }
            if (!(itemStack.Item is CommercialItem))
            {
                Messages.PostMessage(StringReferenceHelper.Instance.ItemsOnlyRef.GetLocalizedString(), StringReferenceHelper.Instance.ItemsOnlyBodyRef.GetLocalizedString(itemStack.Item.ItemName, fridgeRef.GetLocalizedString()));
                RuntimeManager.PlayOneShot(failSoundER);
                return InteractionResult.Fail;
            }
            if (HasExcludedTags(itemStack))
            {
                Messages.PostMessage(StringReferenceHelper.Instance.CoolingNeededRef.GetLocalizedString(), StringReferenceHelper.Instance.CoolingNeededBodyRef.GetLocalizedString(itemStack.Item.ItemName));
                RuntimeManager.PlayOneShot(failSoundER);
                return InteractionResult.Fail;
            }
            if (IsMissingRequiredTags(itemStack))
            {
                Messages.PostMessage(StringReferenceHelper.Instance.NoCoolingNeededRef.GetLocalizedString(), StringReferenceHelper.Instance.NoCoolingNeededBodyRef.GetLocalizedString(itemStack.Item.ItemName));
                RuntimeManager.PlayOneShot(failSoundER);
                return InteractionResult.Fail;
            }

            // Free space caps the transfer: with capacity 20, 17 inside and maxAmount 5, the
            // amount is 3. A full fridge gives 0 and fails.
            int amount = Mathf.Min(capacity - (_itemStack?.Quantity ?? 0), maxAmount);
            if (amount <= 0)
            {
                RuntimeManager.PlayOneShot(failSoundER);
                return InteractionResult.Fail;
            }

            if (_itemStack == null)
            {
                // When only part fits, the fridge gets a split-off stack and the caller keeps the
                // original. Otherwise the caller's stack object itself becomes the fridge's and
                // remainder is null.
                if (itemStack.Quantity > amount)
                {
                    ItemStack = itemStack.Take(amount);
                    remainder = itemStack;
                }
                else
                {
                    ItemStack = itemStack;
                    remainder = null;
                }
            }
            else
            {
                // An incompatible stack, or an Add that moves nothing, fails with the whole input
                // returned as remainder.
                if (!ItemStack.AreCompatible(_itemStack, itemStack) || _itemStack.Add(itemStack, out remainder, amount) <= 0)
                {
                    remainder = itemStack;
                    RuntimeManager.PlayOneShot(failSoundER);
                    return InteractionResult.Fail;
                }
            }

            RuntimeManager.PlayOneShot(placedSoundER);
            // Refreshes the display for the merge branch, where the stored stack is not replaced
            // through the setter.
            UpdateGfx();
            return InteractionResult.Success;
        }

        /// <summary>
        /// Takes up to amount units out of the fridge and returns them (null when it is empty).
        /// </summary>
        public ItemStack TakeFromFridge(int amount)
        {
            if (_itemStack == null || amount <= 0)
            {
                return null;
            }
            // Asking for as many units as are stored, or more, hands over the stored stack itself
            // and empties the fridge: with 3 inside and amount 5, the caller gets those 3.
            if (_itemStack.Quantity <= amount)
            {
                var all = _itemStack;
                ItemStack = null;
                return all;
            }
            var taken = _itemStack.Take(amount);
            UpdateGfx();
            return taken;
        }

        private bool HasExcludedTags(ItemStack itemStack)
        {
            // Rejects an item carrying any one of the excluded tags.
            return excludedTags != null && itemStack.Item.ItemTags != null && itemStack.Item.ItemTags.Any(t => excludedTags.Contains(t));
        }

        private bool IsMissingRequiredTags(ItemStack itemStack)
        {
            // Every required tag must be on the item. An item without tags misses them all, and an
            // empty required list never rejects.
            return requiredTags != null && requiredTags.Any(t => itemStack.Item.ItemTags == null || !itemStack.Item.ItemTags.Contains(t));
        }

        private void UpdateGfx()
        {
            if (itemRenderer)
            {
                itemRenderer.enabled = _itemStack != null;
                itemRenderer.sprite = _itemStack?.Item.sprite;
            }
            if (quantityTMP)
            {
                quantityTMP.text = _itemStack != null ? _itemStack.Quantity.ToString() : "";
            }
            if (previousItemIndicator)
            {
                // The hint appears only while the fridge is empty and only if a ware was ever
                // stored or restored; an id unknown to the database clears its sprite.
                bool showPrevious = _itemStack == null && !string.IsNullOrEmpty(_lastEntityItemId);
                previousItemIndicator.enabled = showPrevious;
                if (showPrevious && ItemDatabase.Instance)
                {
                    var item = ItemDatabase.Instance.GetItem(_lastEntityItemId);
                    previousItemIndicator.sprite = item ? item.sprite : null;
                }
            }
        }

        // --- IPickable: a tap takes wares out, the fridge itself cannot be carried away ---

        public bool CanBePicked(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return _itemStack != null;
        }

        public float PickUpDuration(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return pickUpDuration;
        }

        public bool OnPickUpStarted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (_itemStack == null || !PlayerController.Instance)
            {
                moveOneWare = false;
                RuntimeManager.PlayOneShot(failSoundER);
                return false;
            }

            int amount = moveOneWare ? 1 : 5;
            moveOneWare = false;
            int before = _itemStack.Quantity;

            // Withdrawing everything hands the stored stack itself to the inventory; otherwise 1
            // or 5 units are split off.
            bool takesAll = _itemStack.Quantity <= amount;
            ItemStack toWithdraw = takesAll ? _itemStack : _itemStack.Take(amount);
            IInventory inventory = PlayerController.Instance.InventoryHolder.Inventory;
            // AddIntoMatching returns what did not fit.
            ItemStack remaining = inventory.AddIntoMatching(toWithdraw, PlayerInventoryHolder.selectedSlot);

            if (takesAll)
            {
                // Whatever did not fit becomes the fridge's stack again, or null when everything
                // went in.
                ItemStack = remaining;
            }
            else if (remaining != null)
            {
                // Leftover from a partial withdrawal goes back onto the stored stack.
                _itemStack.Add(remaining, out _, -1);
            }

            // Success means the stored quantity dropped: with 8 inside and room for 2 in the
            // inventory, 5 are taken, 3 come back and 6 remain, so moved is true.
            bool moved = (_itemStack?.Quantity ?? 0) < before;
            RuntimeManager.PlayOneShot(moved ? pickedUpSoundER : failSoundER);
            UpdateGfx();
            return moved;
        }

        /// <summary>
        /// All the work happens in OnPickUpStarted, so these callbacks do nothing, and a cancelled
        /// pick-up does not put wares back.
        /// </summary>
        public void OnDeconstructStarted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
        }

        public void OnPickUpCompleted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
        }

        public void OnPickUpCanceled(ItemStack selectedItemStack, Vector2 worldPosition)
        {
        }
    }
}
