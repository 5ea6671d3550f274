/*
 * Runs as a behaviour-tree action. OnStart zeroes a timer. OnUpdate fails at once if the item, its
 * stack or the owner's InventoryHolder is gone, and returns Continue until the reach time has
 * passed. It then picks up in one step. The amount is what the Customer's shopping list still
 * wants beyond what the inventory holds, at least one, and capped by a limited stack's quantity.
 * Success is judged by whether the inventory's count of that item grew.
 */
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Tasks.Actions;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A customer reaches for the wares of an entity item and takes what its shopping list still asks for (at least
    /// one). The reach takes a moment, shorter when the customer is already moving impulsively.
    /// </summary>
    public class PickupItemFBT : ActionBase
    {
        private const float ReachDuration = 0.5f;
        private const float ImpulsiveReachFactor = 0.5f;

        private readonly EntityItem _targetItem;
        private readonly bool _movedByImpulsivity;

        private InventoryHolder _inventoryHolder;
        private Customer _customer;
        private HumanController _human;
        private float _elapsed;

        public PickupItemFBT(EntityItem targetItem, bool movedByImpulsivity)
        {
            Name = "pickup item";
            _targetItem = targetItem;
            _movedByImpulsivity = movedByImpulsivity;
        }

        protected override void OnInit()
        {
            _inventoryHolder = Owner.GetComponent<InventoryHolder>();
            _customer = Owner.GetComponent<Customer>();
            _human = Owner.GetComponent<HumanController>();
        }

        protected override void OnStart()
        {
            _elapsed = 0f;
        }

        protected override TaskStatus OnUpdate()
        {
            if (!_targetItem || !_targetItem.enabled || _targetItem.ItemStack == null || _inventoryHolder == null)
            {
                return TaskStatus.Failure;
            }

            float timeScale = _human ? _human.timeScale : 1f;
            _elapsed += Time.deltaTime * timeScale;
            // The timer runs at the HumanController's timeScale, or 1 without one, so with 0.5 the
            // reach lasts 0.5 s at normal speed, or 0.25 s when impulsive.
            if (_elapsed < ReachDuration * (_movedByImpulsivity ? ImpulsiveReachFactor : 1f))
            {
                return TaskStatus.Continue;
            }

            ItemStack stack = _targetItem.ItemStack;
            Item item = stack.Item;
            InventoryBasic inventory = _inventoryHolder.Inventory;
            int before = inventory.GetItemCount(item);

            // Example: the list wants 3 and the inventory holds 1, so 2 are taken; holding 4 gives
            // -1, which is raised to 1 below.
            int wanted = _customer ? _customer.ShoppingList.GetWantedQuantity(item) - before : 1;
            int amount = Mathf.Max(1, wanted);
            if (!stack.IsUnlimited)
            {
                amount = Mathf.Min(amount, stack.Quantity);
            }
            if (amount <= 0)
            {
                return TaskStatus.Failure;
            }

            _targetItem.PickUp(amount, inventory);
            return inventory.GetItemCount(item) > before ? TaskStatus.Success : TaskStatus.Failure;
        }
    }
}
