/*
 * Moves wares from an EntityItem's stack into the owner's inventory as a behaviour-tree action,
 * with the target either fixed or fetched through a getter. OnInit caches the owner's
 * InventoryHolder once. OnUpdate fails on any missing, disabled or empty piece, then asks PickUp
 * for at most the requested amount. It judges success by whether the inventory's count of that
 * item rose.
 */
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Tasks.Actions;

namespace Quatabex.Core
{
    /// <summary>
    /// Takes up to a quantity of wares from an entity item (a shelf's or crate's stack) into the owner's inventory.
    /// Succeeds if anything was taken.
    /// </summary>
    public class PickupItemsFBT : ActionBase
    {
        private readonly EntityItem _targetItem;
        private readonly System.Func<EntityItem> _targetGetter;
        private readonly int _quantity;

        private InventoryHolder _inventoryHolder;

        public PickupItemsFBT(EntityItem targetItem, int quantity)
        {
            Name = "pickup items";
            _targetItem = targetItem;
            _quantity = quantity;
        }

        public PickupItemsFBT(System.Func<EntityItem> targetGetter, int quantity)
        {
            Name = "pickup items";
            _targetGetter = targetGetter;
            _quantity = quantity;
        }

        /// <summary>
        /// A fixed target wins while Unity's object check still finds it alive; otherwise the
        /// getter is asked anew on every update, so the target can change between ticks.
        /// </summary>
        private EntityItem CurrentTarget => _targetItem ? _targetItem : _targetGetter?.Invoke();

        protected override void OnInit()
        {
            _inventoryHolder = Owner.GetComponent<InventoryHolder>();
        }

        protected override TaskStatus OnUpdate()
        {
            EntityItem entityItem = CurrentTarget;
            if (!entityItem || !entityItem.enabled || entityItem.ItemStack == null || _inventoryHolder == null || _quantity <= 0)
            {
                return TaskStatus.Failure;
            }

            ItemStack stack = entityItem.ItemStack;
            if (!stack.IsUnlimited && stack.Quantity <= 0)
            {
                return TaskStatus.Failure;
            }

            Item item = stack.Item;
            // Unlimited stacks give the full request; otherwise a request of 5 from a stack of 3
            // asks for 3.
            int amount = stack.IsUnlimited ? _quantity : System.Math.Min(_quantity, stack.Quantity);
            int before = _inventoryHolder.Inventory.GetItemCount(item);
            entityItem.PickUp(amount, _inventoryHolder.Inventory);

            return _inventoryHolder.Inventory.GetItemCount(item) > before ? TaskStatus.Success : TaskStatus.Failure;
        }
    }
}
