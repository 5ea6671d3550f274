using CleverCrow.Fluid.BTs.Tasks;
using Pathfinding;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A customer's place in a checkout line: joins a <see cref="QueueArea"/>, walks to its slot and follows the line
    /// as it moves up, until the conveyor belt (or the customer itself) takes it out.
    /// </summary>
    public class QueueBehavior : MonoBehaviour
    {
        [Tooltip("How close to the slot the customer stops.")]
        [SerializeField] private float slotReachDistance = 0.15f;

        [Header("References")]
        [SerializeField] private Customer customer;
        [SerializeField] private HumanController humanController;

        private QueueArea _queueArea;

        public Customer Customer
        {
            get
            {
                if (!customer)
                {
                    customer = GetComponent<Customer>();
                }
                return customer;
            }
        }

        private HumanController Human
        {
            get
            {
                if (!humanController)
                {
                    humanController = GetComponent<HumanController>();
                }
                return humanController;
            }
        }

        public bool IsInQueue => _queueArea && _queueArea.GetSlotIndex(this) >= 0;

        /// <summary>Takes the last slot of the line; false when the line is full.</summary>
        public bool JoinQueue(QueueArea queueArea)
        {
            if (!queueArea)
            {
                return false;
            }
            if (_queueArea && _queueArea != queueArea)
            {
                RemoveFromQueue();
            }
            if (queueArea.Enqueue(this) < 0)
            {
                return false;
            }
            _queueArea = queueArea;
            return true;
        }

        public void RemoveFromQueue()
        {
            if (_queueArea)
            {
                _queueArea.Remove(this);
            }
            _queueArea = null;
        }

        /// <summary>
        /// One frame of waiting: walks to the current slot and faces the front. Continues while in the line, succeeds
        /// once taken out of it.
        /// </summary>
        public TaskStatus WaitInQueue()
        {
            if (!IsInQueue)
            {
                _queueArea = null;
                return TaskStatus.Success;
            }

            int slot = _queueArea.GetSlotIndex(this);
            Vector3 slotPosition = _queueArea.GetSlotPosition(slot);
            AIPath aiPath = Human ? Human.aiPath : null;
            bool arrived = Vector2.Distance(transform.position, slotPosition) <= slotReachDistance;

            if (aiPath)
            {
                aiPath.destination = slotPosition;
                aiPath.isStopped = arrived;
            }
            if (arrived && Human && Human.humanCommonGfx)
            {
                Human.humanCommonGfx.FacingDirection = _queueArea.GetSlotFacing(slot);
            }
            return TaskStatus.Continue;
        }

        private void OnDisable()
        {
            RemoveFromQueue();
        }
    }
}
