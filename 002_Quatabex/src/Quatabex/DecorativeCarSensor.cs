/*
 * Blocks the linked car while any collider tagged Car, Player or NPC is inside this trigger, and
 * unblocks it when the last one leaves.
 */
using System.Collections.Generic;
using Quatabex.Core;
using UnityEngine;

namespace Quatabex
{
    public class DecorativeCarSensor : MonoBehaviour
    {
        [SerializeField] DecorativeCarBehaviour car;
        readonly HashSet<Collider2D> blockers = new();

        void OnTriggerEnter2D(Collider2D collision)
        {
            if(IsBlockingTag(collision.tag))
            {
                // Entrants whose first child is inactive are not counted. A collider with a
                // blocking tag needs at least one child.
                if(!collision.transform.GetChild(0).gameObject.activeSelf)
                    return;

                // Because this is a set, repeated enters by the same collider count only once.
                blockers.Add(collision);
                car.BlockCar();
            }
        }

        void OnTriggerExit2D(Collider2D collision)
        {
            if (IsBlockingTag(collision.tag))
            {
                blockers.Remove(collision);

                // An exit by a collider that was never counted also reaches this check.
                if (blockers.Count == 0)
                    car.UnblockCar();
            }
        }

        bool IsBlockingTag(string tag) => tag == "Car" || tag == "Player" || tag == "NPC";
    }
}
