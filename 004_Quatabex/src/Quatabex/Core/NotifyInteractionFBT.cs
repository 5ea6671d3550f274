using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Tasks.Actions;

namespace Quatabex.Core
{
    /// <summary>
    /// Accepts the interaction the original sender asked for: both customers are marked as interacting with each
    /// other. Fails when the sender is gone, gave up, or is now interested in someone else.
    /// </summary>
    public class NotifyInteractionFBT : ActionBase
    {
        private readonly Customer _originalSender;
        private Customer _customer;

        public NotifyInteractionFBT(Customer originalSender)
        {
            Name = "notify interaction";
            _originalSender = originalSender;
        }

        protected override void OnInit()
        {
            _customer = Owner.GetComponent<Customer>();
        }

        protected override TaskStatus OnUpdate()
        {
            if (!_customer)
            {
                return TaskStatus.Failure;
            }

            if (!_originalSender
                || _originalSender.interactionTarget != _customer
                || _originalSender.customerInteractionStatus == CustomerInteractionStatus.Failure)
            {
                _customer.customerInteractionStatus = CustomerInteractionStatus.Failure;
                return TaskStatus.Failure;
            }

            _customer.interactionTarget = _originalSender;
            _customer.customerInteractionStatus = CustomerInteractionStatus.Success;
            _originalSender.customerInteractionStatus = CustomerInteractionStatus.Success;
            return TaskStatus.Success;
        }
    }
}
