/*
 * A behaviour tree action that halts a customer's path-following and keeps it turned toward
 * another customer until the two are within _proximityThreshold. On each update it checks that the
 * other customer still exists, has not failed and still names this customer as its
 * interactionTarget. If any of these checks fails, the action marks this customer's interaction as
 * failed and the task fails.
 */
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Tasks.Actions;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Stands still, facing the customer that asked for an interaction, until it comes within the proximity
    /// threshold. Fails when that customer is gone or gives up.
    /// </summary>
    public class WaitForInteractionTargetFBT : ActionBase
    {
        private readonly Customer _targetCustomer;
        private readonly float _proximityThreshold;

        private Customer _customer;
        private HumanController _human;

        public WaitForInteractionTargetFBT(Customer targetCustomer, float proximityThreshold)
        {
            Name = "wait for interaction target";
            _targetCustomer = targetCustomer;
            _proximityThreshold = proximityThreshold;
        }

        protected override void OnInit()
        {
            // Looked up once at init. A missing Customer makes every update fail, while a missing
            // HumanController only skips stopping and facing.
            _customer = Owner.GetComponent<Customer>();
            _human = Owner.GetComponent<HumanController>();
        }

        protected override void OnStart()
        {
            if (_human && _human.aiPath)
            {
                // Stops path-following so the customer waits in place while it faces the target.
                _human.aiPath.isStopped = true;
            }
        }

        protected override TaskStatus OnUpdate()
        {
            if (!_customer)
            {
                return TaskStatus.Failure;
            }

            // The check also fails when the other customer now targets someone else, or when this
            // customer's own interaction has already failed.
            if (!_targetCustomer
                || _targetCustomer.customerInteractionStatus == CustomerInteractionStatus.Failure
                || _targetCustomer.interactionTarget != _customer
                || _customer.customerInteractionStatus == CustomerInteractionStatus.Failure)
            {
                _customer.customerInteractionStatus = CustomerInteractionStatus.Failure;
                return TaskStatus.Failure;
            }

            Vector2 towardsTarget = _targetCustomer.transform.position - Owner.transform.position;
            if (_human && _human.humanCommonGfx)
            {
                _human.humanCommonGfx.FacingDirection = towardsTarget;
            }

            // The distance is measured on the 2D plane, because the z offset is dropped by the
            // Vector2 conversion.
            return towardsTarget.magnitude <= _proximityThreshold ? TaskStatus.Success : TaskStatus.Continue;
        }
    }
}
