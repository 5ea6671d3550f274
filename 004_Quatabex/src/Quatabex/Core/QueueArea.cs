using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The checkout line: a row of waiting slots from the front (slot 0, served by the conveyor belt) to the back.
    /// Customers join at the back; freed slots are filled by moving everyone behind forward.
    /// </summary>
    public class QueueArea : MonoBehaviour
    {
        [Tooltip("Waiting slots from the front (next to the conveyor belt) to the back of the line.")]
        [SerializeField] private List<Transform> waitingSlots = new List<Transform>();
        [Tooltip("How close to its slot a customer must be to count as waiting there.")]
        [SerializeField] private float slotReachDistance = 0.3f;

        private QueueBehavior[] _occupants;

        private QueueBehavior[] Occupants
        {
            get
            {
                if (_occupants == null || _occupants.Length != waitingSlots.Count)
                {
                    var resized = new QueueBehavior[waitingSlots.Count];
                    if (_occupants != null)
                    {
                        System.Array.Copy(_occupants, resized, Mathf.Min(_occupants.Length, resized.Length));
                    }
                    _occupants = resized;
                }
                return _occupants;
            }
        }

        /// <summary>The customer waiting at the slot, once it has reached it; null otherwise.</summary>
        public Customer GetCustomer(int slot)
        {
            if (slot < 0 || slot >= Occupants.Length)
            {
                return null;
            }

            QueueBehavior occupant = Occupants[slot];
            if (!occupant || !occupant.Customer)
            {
                return null;
            }
            return Vector2.Distance(occupant.transform.position, GetSlotPosition(slot)) <= slotReachDistance ? occupant.Customer : null;
        }

        /// <summary>Empties the slot; the customers behind move up at the end of the frame.</summary>
        public void FreeWaitingSlot(int slot)
        {
            if (slot < 0 || slot >= Occupants.Length)
            {
                return;
            }
            Occupants[slot] = null;
        }

        /// <summary>The slot a newcomer would take: the one behind the last waiting customer (the slot count when full).</summary>
        public int GetLastAvailableSlot()
        {
            QueueBehavior[] occupants = Occupants;
            for (int i = occupants.Length - 1; i >= 0; i--)
            {
                if (occupants[i])
                {
                    return i + 1;
                }
            }
            return 0;
        }

        /// <summary>Puts the customer at the back of the line; returns its slot, or -1 when the line is full.</summary>
        public int Enqueue(QueueBehavior queueBehavior)
        {
            int existing = GetSlotIndex(queueBehavior);
            if (existing >= 0)
            {
                return existing;
            }

            Compact();
            int slot = GetLastAvailableSlot();
            if (slot >= Occupants.Length)
            {
                return -1;
            }
            Occupants[slot] = queueBehavior;
            return slot;
        }

        /// <summary>
        /// Takes the customer out of the line (if it is in it). Like <see cref="FreeWaitingSlot"/>, the hole is only
        /// closed at the end of the frame, so that freeing the front slot right after removing its customer is harmless.
        /// </summary>
        public void Remove(QueueBehavior queueBehavior)
        {
            FreeWaitingSlot(GetSlotIndex(queueBehavior));
        }

        public int GetSlotIndex(QueueBehavior queueBehavior)
        {
            return queueBehavior ? System.Array.IndexOf(Occupants, queueBehavior) : -1;
        }

        public Vector3 GetSlotPosition(int slot)
        {
            return waitingSlots[slot] ? waitingSlots[slot].position : transform.position;
        }

        /// <summary>Waiting customers look towards the front of the line.</summary>
        public Vector2 GetSlotFacing(int slot)
        {
            if (slot > 0)
            {
                Vector2 towardsFront = GetSlotPosition(slot - 1) - GetSlotPosition(slot);
                if (towardsFront.sqrMagnitude > 1e-6f)
                {
                    return towardsFront.normalized;
                }
            }
            return waitingSlots.Count > 0 && waitingSlots[0] ? (Vector2)waitingSlots[0].up : Vector2.up;
        }

        private void Compact()
        {
            QueueBehavior[] occupants = Occupants;
            int next = 0;
            for (int i = 0; i < occupants.Length; i++)
            {
                // Destroyed customers leave their slot too.
                if (!occupants[i])
                {
                    continue;
                }
                QueueBehavior occupant = occupants[i];
                occupants[i] = null;
                occupants[next++] = occupant;
            }
        }

        private void LateUpdate()
        {
            Compact();
        }
    }
}
