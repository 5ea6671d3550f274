using Quatabex.UI;
using UnityEngine;

namespace Quatabex.Core
{
    public class EntityItem : MonoBehaviour
    {
        [Header("References")] 
        [SerializeField] private EntityItemGfx entityItemGfx;
        
        [Header("Audio")]
        [SerializeField] private FMODUnity.StudioEventEmitter fmodEmitterPickup;
        [SerializeField] private FMODUnity.StudioEventEmitter fmodEmitterPlaced;
        [SerializeField] private FMODUnity.EventReference failSoundER;

        private ItemStack _itemStack;

        [SerializeField]
        private float destroyDelay = 0.733f;
        
        public int capacity = -1;

        public ItemStack ItemStack
        {
            get => _itemStack;
            set
            {
                if (_itemStack == value)
                {
                    return;
                }

                if (_itemStack != null)
                {
                    _itemStack.OnChanged -= OnItemStackChanged;
                }

                _itemStack = value;
                
                if (_itemStack != null)
                {
                    _itemStack.OnChanged += OnItemStackChanged;
                    OnItemStackChanged();
                }
            }
        }

        public void OnItemStackChanged()
        {
            if (entityItemGfx)
            {
                entityItemGfx.UpdateGfx(ItemStack);
            }
        }

        public void SpawnFeedback()
        {
            fmodEmitterPlaced.Play();
            entityItemGfx.EntityItemPlacedOnTopGfx();
        }

        public void PickUp(int amount, IInventory inventory, int slot = 0)
        {
            if (!enabled)
            {
                return;
            }

            // Note: Another way of seeing it is that PickUp() only allows taking a fixed amount at once,
            // meaning that stacks may never become null while being picked up (it would always remain at least an item).
            // However, while PlaceOnTop() here (currently) prevents adding beyond a certain capacity (1kg on furnitures,
            // unlimited capacity by default), that same capacity is completely ignored when moving from Inventory to Inventory
            // (since PickUp() is the only place directly using the stack of the EntityItem, the stack may grow over capacity).
            // Our current solution is to allow it but sanity-check for whether the picked up amount, (before minus after) PickUp(),
            // is greater than zero, which in QuantityUpdate(), in turn distinguishes removing an item from only removing some
            // of the quantity. This would be known either by checking if the stack lowered or if _itemStack is now null.
            int oldQuantity = _itemStack.Quantity;

            bool totalPickUp = ItemStack.Quantity <= amount;

            ItemStack toWithdraw;
            if (totalPickUp)
            {
                toWithdraw = ItemStack;
            }
            else
            {
                toWithdraw = ItemStack.Take(amount);
            }

            ItemStack remainingStack = inventory.AddIntoMatching(toWithdraw, slot);
            int remainingQuantity = remainingStack?.Quantity ?? 0;

            if (totalPickUp)
            {
                ItemStack = remainingStack;
            }
            else if (remainingStack != null)
            {
                ItemStack.Add(remainingStack, out _, -1);
            }

            if (ItemStack == null)
            {
                PickedUpCompletely();

                enabled = false;
                Invoke(nameof(DestroyGameObject), destroyDelay);
            }

            // If the ItemStack(s) have become null, quantity go smaller or if quantity remained unchanged but inventory incomplete,
            // then we could use this opportunity to play pickup feedback, like playing sounds or changing the GFX.
            // We don't check for whether the move was pure or not because we'd like this entity to lose visuals too when something
            // becomes visibly impure, like when the top item of this stack has a different amount of uses left from the rest.
            if (_itemStack == null || _itemStack.Quantity < oldQuantity ||
                _itemStack.IsUnlimited && remainingQuantity != amount)
            {
                entityItemGfx.EntityItemPickedUpGfx();
                fmodEmitterPickup.Play();
            }
            else
            {
                FMODUnity.RuntimeManager.PlayOneShot(failSoundER);
            }
        }

        private void DestroyGameObject()
        {
            Destroy(gameObject);
        }

        public event System.Action PickedUpCompletely = () => { };

        public void PlaceOnTop(ItemStack itemStack, int amount, out ItemStack remainder, bool disableSpawnFeedback = false)
        {
            if (itemStack != null && ItemStack != null && Core.ItemStack.AreCompatible(ItemStack, itemStack))
            {
                // Note: capacity == -1 makes this statement irrelevant due to inequality chain.
                if (capacity >= 0)
                {
                    amount = Mathf.Min(capacity - ItemStack.Quantity, amount);
                }
                
                if (ItemStack.Add(itemStack, out remainder, amount) > 0)
                {
                    if (!disableSpawnFeedback)
                    {
                        SpawnFeedback();
                    }
                }
                else
                {
                    // Note: We attempt to place something down but couldn't.
                    // Note: Could be due to a Furniture nomAmount being different from its GameObject's
                    FMODUnity.RuntimeManager.PlayOneShot(failSoundER);
                }
            }
            else
            {
                remainder = itemStack;
                FMODUnity.RuntimeManager.PlayOneShot(failSoundER);
            }
        }
    }
}
