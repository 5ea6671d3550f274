/*
 * Runs as a behaviour-tree action that steers the owner's AIPath to the pickup position, stops
 * within 0.15 units, turns the figure toward the fridge and takes its wares in the same update.
 * The quantity is the shopping-list gap (list quantity minus inventory count), at least one, or
 * one without a Customer. Taken wares are added into the inventory, and any part that does not fit
 * is put back. The task succeeds if at least one unit stayed in the inventory. OnExit stops the
 * path so the owner does not keep walking after the task ends.
 */
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Tasks.Actions;
using Pathfinding;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Walks to the spot in front of a fridge, opens it and takes what the shopping list still asks for (one ware for
    /// anyone without a list). Wares that do not fit in the inventory go back into the fridge.
    /// </summary>
    public class PickupItemFromFridgeFBT : ActionBase
    {
        private const float ArrivalDistance = 0.15f;

        private readonly Fridge _fridge;
        private readonly Vector2 _pickupPosition;

        private AIPath _aiPath;
        private HumanController _human;
        private InventoryHolder _inventoryHolder;
        private Customer _customer;

        public PickupItemFromFridgeFBT(Fridge fridge, Vector2 pickupPosition)
        {
            Name = "pickup item from fridge";
            _fridge = fridge;
            _pickupPosition = pickupPosition;
        }

        protected override void OnInit()
        {
            _human = Owner.GetComponent<HumanController>();
            // Prefers the HumanController's own AIPath and falls back to one on the owner.
            _aiPath = _human && _human.aiPath ? _human.aiPath : Owner.GetComponent<AIPath>();
            _inventoryHolder = Owner.GetComponent<InventoryHolder>();
            _customer = Owner.GetComponent<Customer>();
        }

        protected override void OnStart()
        {
            if (_aiPath)
            {
                _aiPath.destination = _pickupPosition;
                _aiPath.isStopped = false;
            }
        }

        protected override TaskStatus OnUpdate()
        {
            if (!_fridge || _inventoryHolder == null || !_aiPath)
            {
                return TaskStatus.Failure;
            }

            // Destination and isStopped are set again each frame while out of range, so a path
            // that was stopped or sent elsewhere still heads here.
            if (Vector2.Distance(Owner.transform.position, _pickupPosition) > ArrivalDistance)
            {
                _aiPath.destination = _pickupPosition;
                _aiPath.isStopped = false;
                return TaskStatus.Continue;
            }

            _aiPath.isStopped = true;
            if (_human && _human.humanCommonGfx)
            {
                _human.humanCommonGfx.FacingDirection = _fridge.transform.position - Owner.transform.position;
            }

            ItemStack fridgeStack = _fridge.ItemStack;
            if (fridgeStack == null)
            {
                return TaskStatus.Failure;
            }

            Item item = fridgeStack.Item;
            InventoryBasic inventory = _inventoryHolder.Inventory;
            int wanted = _customer ? _customer.ShoppingList.GetWantedQuantity(item) - inventory.GetItemCount(item) : 1;

            // TakeFromFridge receives the raised count, so a list that is already met still takes
            // one.
            ItemStack taken = _fridge.TakeFromFridge(Mathf.Max(1, wanted));
            if (taken == null)
            {
                return TaskStatus.Failure;
            }

            int takenQuantity = taken.Quantity;
            ItemStack remainder = inventory.AddIntoMatching(taken);
            if (remainder != null && remainder.Quantity > 0)
            {
                _fridge.AddToFridge(remainder, remainder.Quantity, out _);
            }

            // Example: 3 taken and 1 put back gives a remainder of 1, which is less than 3, so
            // Success; all 3 put back gives Failure.
            return remainder == null || remainder.Quantity < takenQuantity ? TaskStatus.Success : TaskStatus.Failure;
        }

        protected override void OnExit()
        {
            if (_aiPath)
            {
                _aiPath.isStopped = true;
            }
        }
    }
}
