/*
 * Manages at most one EntityItem child, which stands for the wares on this shelf or crate, and
 * moves wares between it and the player's selected inventory slot. Adding wares runs tag checks
 * and clamps the amount to capacity. It then either spawns a new EntityItem from the prefab or
 * stacks onto the existing one, which must hold the same item. Picking up hands the work to
 * EntityItem.PickUp. When the EntityItem raises PickedUpCompletely, the shelf restores its
 * empty-state visuals, and a crate unregisters from Shop's crate dictionary. Each successful add
 * recomputes attraction, which drives the boost particle systems.
 */
using System;
using System.Linq;
using FMODUnity;
using Quatabex.AI;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class Shelf : MonoBehaviour
    {

        /// <summary>
        /// Instantiated only when the shelf holds no EntityItem. The prefab must carry an
        /// EntityItem component, because the GetComponent result is used without a check.
        /// </summary>
        [SerializeField]
        private GameObject entityItemPrefab;

        /// <summary>
        /// A new EntityItem spawns at its position. Its sprite is set to the most recently added
        /// item, so it keeps showing the last ware after the shelf empties.
        /// </summary>
        public SpriteRenderer previousItemIndicator;

        /// <summary>
        /// Optional. It is hidden after every successful add and shown again once the EntityItem is
        /// emptied.
        /// </summary>
        [SerializeField]
        private GameObject previousItemZero;

        [SerializeField]
        private RefillShelfAdvertiser refillShelfAdvertiser;

        /// <summary>
        /// A negative value means no limit, since AddToShelf clamps the amount only for capacity 0
        /// or more. The value is also copied onto each new EntityItem.
        /// </summary>
        public int capacity;
        public int baseAttraction;
        public ItemTag[] requiredTags;
        public ItemTag[] excludedTags;
        /// <summary>
        /// A crate registers its item id with Shop when it is filled, and unregisters when it is
        /// emptied or destroyed.
        /// </summary>
        public bool isCrate;

        [SerializeField]
        private ParticleSystem boostParticleSystem;

        [SerializeField]
        private ParticleSystem negativeBoostParticleSystem;

        [Header("Audio")]
        [SerializeField]
        private EventReference failSoundER;

        private EntityItem _entityItem;
        public EntityItem EntityItem => _entityItem;
        /// <summary>
        /// Kept after the EntityItem empties, so the crate can still be removed from Shop's
        /// dictionary under the right id. It is reset to an empty string once that is done.
        /// </summary>
        public string _lastEntityItemId;
        /// <summary>
        /// One-shot flag: the next add or pick-up moves 1 ware instead of 5, then clears the flag.
        /// A pick-up clears it even when it fails. An add that fails before the amount is chosen
        /// (nothing selected, or a non-commercial item) leaves it set.
        /// </summary>
        public bool moveOneWare;

        private string GetShelfName()
        {
            Placeable placeable = GetComponent<Placeable>();
            if(placeable != null)
                return placeable.PlaceableItem.ItemName;
            return "";
        }

        /// <summary>
        /// Returns Pass when nothing is selected, with no message or sound. The selected stack is
        /// replaced by the remainder only on Success. On Fail, AddToShelf hands back the same stack
        /// anyway.
        /// </summary>
        public InteractionResult AddToShelfFromPlayerInventory()
        {
            var inventoryHolder = PlayerController.Instance.InventoryHolder;
            ItemStack itemStack = inventoryHolder.GetSelectedItemStack();

            if (itemStack == null)
            {
                return InteractionResult.Pass;
            }
            if (!(itemStack.Item is CommercialItem))
            {
                Messages.PostMessage(StringReferenceHelper.Instance.ItemsOnlyRef.GetLocalizedString(), StringReferenceHelper.Instance.ItemsOnlyBodyRef.GetLocalizedString(itemStack.Item.ItemName, GetShelfName()));
                RuntimeManager.PlayOneShot(failSoundER);
                return InteractionResult.Fail;
            }
            GamepadManager.Instance.Vibrate(1, 0.2f);
            int amount = moveOneWare ? 1 : 5;
            moveOneWare = false;
            var res = AddToShelf(itemStack, amount, out ItemStack remainder);
            if (res == InteractionResult.Success) {
                inventoryHolder.SetSelectedItemStack(remainder);
            }
            return res;
        }

        /// <summary>
        /// Runs AddToShelf's acceptance checks on the selected stack with no side effects: a
        /// commercial item, no excluded tags, all required tags, and the same item as any
        /// EntityItem already present. Capacity is not part of the test.
        /// </summary>
        public bool CanAddToShelf()
        {
            ItemStack itemStack = PlayerController.Instance.InventoryHolder.GetSelectedItemStack();
            if (itemStack == null) return false;
            if (!(itemStack.Item is CommercialItem)) return false;
            if (ItemStackExcludedTags(itemStack).Length > 0) return false;
            if (ItemStackMissingRequiredTags(itemStack).Length > 0) return false;
            if (_entityItem)
            {
                if (_entityItem.ItemStack == null || itemStack.Item != _entityItem.ItemStack.Item) return false;
            }
            return true;
        }
        
        /// <summary>
        /// Checks run in this order, and each failure plays the fail sound: a null stack (remainder
        /// null), an excluded tag (cooling-needed message), then a missing required tag
        /// (no-cooling-needed message). On these failures the remainder is the untouched input.
        /// disableSpawnFeedback suppresses spawn feedback both for a new EntityItem and for
        /// PlaceOnTop.
        /// </summary>
        public InteractionResult AddToShelf(ItemStack itemStack, int maxAmount, out ItemStack remainder, bool disableSpawnFeedback = false)
        {

            if (itemStack == null)
            {
                remainder = null;
                RuntimeManager.PlayOneShot(failSoundER);
                return InteractionResult.Fail;
            }

            if (ItemStackExcludedTags(itemStack).Length > 0)
            {
                Messages.PostMessage(StringReferenceHelper.Instance.CoolingNeededRef.GetLocalizedString(), StringReferenceHelper.Instance.CoolingNeededBodyRef.GetLocalizedString(itemStack.Item.ItemName));
                remainder = itemStack;
                RuntimeManager.PlayOneShot(failSoundER);
                return InteractionResult.Fail;
            }
            
            if (ItemStackMissingRequiredTags(itemStack).Length > 0)
            {
                Messages.PostMessage(StringReferenceHelper.Instance.NoCoolingNeededRef.GetLocalizedString(), StringReferenceHelper.Instance.NoCoolingNeededBodyRef.GetLocalizedString(itemStack.Item.ItemName));
                remainder = itemStack;
                RuntimeManager.PlayOneShot(failSoundER);
                return InteractionResult.Fail;
            }

            var shelfCount = (!_entityItem || _entityItem.ItemStack == null) ? 0 : _entityItem.ItemStack.Quantity;
            int amount = maxAmount;
            if (capacity >= 0)
            {
                // Example: with capacity 10, 8 already on the shelf and maxAmount 5, amount is
                // min(2, 5) = 2.
                amount = Mathf.Min(capacity - shelfCount, amount);
            }
            
            if (!_entityItem)
            {

                previousItemIndicator.sprite = itemStack.Item.sprite;

                if (refillShelfAdvertiser != null)
                {
                    refillShelfAdvertiser.SetItemId(itemStack.Item.StringId);
                }

                ItemStack itemStackToAdd;
                // If the stack has more units than allowed, Take(amount) splits off the part for
                // the shelf and the original stack object becomes the remainder. Otherwise the
                // whole stack moves and the remainder is null, and AddToShelfFromPlayerInventory
                // then writes that null into the selected slot.
                if (itemStack.Quantity > amount)
                {
                    itemStackToAdd = itemStack.Take(amount);
                }
                else
                {
                    itemStackToAdd = itemStack;
                    itemStack = null;
                }

                // Parented to the shelf, so it moves with it and is destroyed with it.
                _entityItem = Instantiate(entityItemPrefab, previousItemIndicator.transform.position, Quaternion.identity, this.transform).GetComponent<EntityItem>();
                _entityItem.capacity = capacity;
                _entityItem.ItemStack = itemStackToAdd;
                _entityItem.name = "EntityItem - " + itemStackToAdd.DisplayName;
                _lastEntityItemId = _entityItem.ItemStack.Item.StringId;
                
                // Shop adds the shelf only if the id is already a key, which its Awake sets up for
                // ids containing "item_". A shelf already listed is not added again.
                if(isCrate && Shop.Instance != null) {
                    Shop.Instance.AddCrateToDictionary(this, _entityItem.ItemStack.Item.StringId);
                }



                // This subscription is what later restores the empty-shelf visuals and crate
                // registration. It is made once for each spawned EntityItem.
                _entityItem.PickedUpCompletely += OnEntityItemPickedUpCompletely;
                if (!disableSpawnFeedback)
                {
                    _entityItem.SpawnFeedback();
                }
                remainder = itemStack;
            }
            else
            {
                // A shelf holds a single item type. A different item, or an EntityItem without a
                // stack, is refused and the input is returned as the remainder.
                if(_entityItem.ItemStack == null || itemStack.Item != _entityItem.ItemStack.Item)
                {
                    remainder = itemStack;
                    RuntimeManager.PlayOneShot(failSoundER);
                    return InteractionResult.Fail;
                }
                _entityItem.PlaceOnTop(itemStack, amount, out remainder, disableSpawnFeedback);
                previousItemIndicator.sprite = itemStack.Item.sprite;
            }
            if(previousItemZero)
            {
                previousItemZero.SetActive(false);
            }
            // Called for its particle side effects; the returned score is not used here.
            CalculateAttraction();
            return InteractionResult.Success;
        }

        /// <summary>
        /// Returns the item's tags that this shelf forbids; an empty array means the item is
        /// allowed.
        /// </summary>
        public ItemTag[] ItemStackExcludedTags(ItemStack itemStack)
        {

            // Check if we have any of these tags in the excluded tags of the Shelf
            ItemTag[] hasInShelf = itemStack.Item.ItemTags.Where(t => excludedTags.Contains(t)).ToArray();
            return hasInShelf;
        }

        /// <summary>
        /// Returns the shelf's required tags that the item lacks. With no required tags, this is
        /// always empty.
        /// </summary>
        public ItemTag[] ItemStackMissingRequiredTags(ItemStack itemStack)
        {

            ItemTag[] minusTagsInShelf = requiredTags.Where(t => !itemStack.Item.ItemTags.Contains(t)).ToArray();
            return minusTagsInShelf;
        }

        /// <summary>
        /// The vibration fires before the check, so it also fires on failure. Success is returned
        /// whenever an EntityItem exists, whatever PickUp actually moved.
        /// </summary>
        public InteractionResult PickUpIntoPlayerInventory()
        {

            GamepadManager.Instance.Vibrate(1, 0.2f);

            if (_entityItem)
            {
                int amount = moveOneWare ? 1 : 5;
                moveOneWare = false;
                _entityItem.PickUp(amount, PlayerController.Instance.InventoryHolder.Inventory, PlayerInventoryHolder.selectedSlot);
                return InteractionResult.Success;
            }
            moveOneWare = false;
            RuntimeManager.PlayOneShot(failSoundER);
            return InteractionResult.Fail;
        }

        /// <summary>
        /// Only destroys the child and clears the reference. The indicator, previousItemZero and
        /// crate registration are left as they are.
        /// </summary>
        public void RemoveEntityItem()
        {
            if (_entityItem)
            {


                Destroy(_entityItem.gameObject);
                _entityItem = null;

            }
        }

        /// <summary>
        /// Acts only when the EntityItem is gone or its stack is null. After unregistering,
        /// _lastEntityItemId is cleared, so a later OnDestroy passes an id that Shop's dictionary
        /// never holds as a key.
        /// </summary>
        void OnEntityItemPickedUpCompletely()
        {
            if (!_entityItem || _entityItem.ItemStack == null) {
                previousItemIndicator.enabled = true;
                if (previousItemZero) {
                    previousItemZero.SetActive(true);
                }
                if (isCrate) {
                    if (Shop.Instance != null) {
                        Shop.Instance.RemoveCrateFromDictionary(this, _lastEntityItemId);
                    }
                    _lastEntityItemId = "";
                }
            }
        }

        private void OnDestroy()
        {
            if(isCrate) {
                if (Shop.Instance != null) {
                    Shop.Instance.RemoveCrateFromDictionary(this, _lastEntityItemId);
                }
                _lastEntityItemId = "";
            }
        }

        /// <summary>
        /// The score is baseAttraction plus the ShelfBoost attractions in a BoostContainer on the
        /// same object. A container whose boosts list is null returns baseAttraction at once and
        /// leaves the particles untouched.
        /// </summary>
        public int CalculateAttraction()
        {
            int boost = 0;
            BoostContainer boostPlacedOnShelf = GetComponent<BoostContainer>();
            if (boostPlacedOnShelf != null && boostPlacedOnShelf.boosts == null)
            {
                return baseAttraction;
            }
            if (boostPlacedOnShelf != null && boostPlacedOnShelf.boosts != null)
            {
                foreach (Boost boostItem in boostPlacedOnShelf.boosts)
                {
                    // The type must match exactly, so subclasses of ShelfBoost are skipped.
                    if (boostItem.GetType() != typeof(ShelfBoost)) continue;

                    ShelfBoost shelfBoost = (ShelfBoost) boostItem;
                    // Negative boosts always count, even on an empty shelf or for an item that
                    // doesn't match.
                    if (shelfBoost.attraction < 0)
                    {
                        boost += shelfBoost.attraction;
                        continue;
                    }

                    // Positive boosts count only when the stored item matches the booster. Either
                    // its Type is in targetCategories, or, when that list is null or empty, its
                    // Vendor equals a targetVendor other than None.
                    if(_entityItem != null && _entityItem.ItemStack != null) {

                        CommercialItem item = (CommercialItem)_entityItem.ItemStack.Item;
                        var acceptedCategories = shelfBoost.booster.GetComponent<ShelfBooster>().targetCategories;
                        if (acceptedCategories != null && acceptedCategories.Count > 0)
                        {
                            foreach (CommercialItemType category in acceptedCategories)
                            {
                                if (item.Type == category)
                                {
                                    boost += shelfBoost.attraction;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            //Vendors 
                            var booster = shelfBoost.booster.GetComponent<ShelfBooster>();
                            if (booster.targetVendor != VendorName.None && item.Vendor == booster.targetVendor)
                            {
                                boost += shelfBoost.attraction;
                            }
                        }
                    }
                }
            }

            // Particles use the unclamped sum. For example, base 3 with boosts +4 and -1 gives 6:
            // the emission rate is 0.15 × 6 = 0.9, while the method returns 5. A sum of -2 plays
            // the negative system at 0.3.
            if (baseAttraction + boost == 0)
            {
                if (boostParticleSystem != null)
                    boostParticleSystem.Stop();
                if (negativeBoostParticleSystem != null)
                    negativeBoostParticleSystem.Stop();

            }
            else if (baseAttraction + boost > 0)
            {
                if (negativeBoostParticleSystem != null)
                    negativeBoostParticleSystem.Stop();
                if (boostParticleSystem != null)
                    boostParticleSystem.emissionRate = 0.15f * (baseAttraction + boost);
                if (boostParticleSystem != null)
                    boostParticleSystem.Play();

            }
            else if (baseAttraction + boost < 0)
            {
                if (boostParticleSystem != null)
                    boostParticleSystem.Stop();
                if (negativeBoostParticleSystem != null)
                    negativeBoostParticleSystem.emissionRate = -0.15f * (baseAttraction + boost);
                if (negativeBoostParticleSystem != null)
                    negativeBoostParticleSystem.Play();
            }

            return Mathf.Clamp(baseAttraction + boost, -5, 5);
        }

        /// <summary>
        /// Any one of these conditions counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            if (this.EntityItem == null)
            {
                return true;
            }
            if(this.EntityItem.ItemStack == null) {
                return true;
            }

            if(this.EntityItem.ItemStack.Quantity <= 0) {
                return true;
            }

            if (_lastEntityItemId == null) 
            {
                return true;
            }

            return false;
        }
    }
}
