/*
 * Keeps this object at the weighted average position of a list of member transforms, recomputed in
 * LateUpdate so it follows members that moved during that frame's updates. Members are added,
 * reweighted or removed by transform, and destroyed ones drop out on the next recompute. When
 * addPlayerOnStart is set, the player joins at Start with the configured weight and radius.
 */
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The group of targets the main camera follows: this object sits at the weighted centre of its members.
    /// The player is a member by default; dialogues swap it for a point between the speakers.
    /// </summary>
    public class MainCinemachineTargetGroup : SingletonFindableMonobehavior<MainCinemachineTargetGroup>
    {
        /// <summary>
        /// One member; a weight of zero or less keeps it in the list but leaves it out of the
        /// average.
        /// </summary>
        public class Target
        {
            public Transform target;
            public float weight;
            public float radius;
        }

        [SerializeField] private float playerWeight = 1f;
        [SerializeField] private float playerRadius = 1f;
        [SerializeField] private bool addPlayerOnStart = true;

        private readonly List<Target> _targets = new List<Target>();

        private void Start()
        {
            if (addPlayerOnStart)
            {
                AddPlayer();
            }
            UpdatePosition();
        }

        private void LateUpdate()
        {
            UpdatePosition();
        }

        public void AddMember(Transform target, float weight, float radius)
        {
            if (!target)
            {
                return;
            }

            // Adding a transform that is already present only updates its weight and radius, so
            // each transform appears at most once.
            Target existing = _targets.Find(t => t.target == target);
            if (existing != null)
            {
                existing.weight = weight;
                existing.radius = radius;
                return;
            }

            _targets.Add(new Target { target = target, weight = weight, radius = radius });
        }

        public void RemoveMember(Transform target)
        {
            _targets.RemoveAll(t => t.target == target);
        }

        public void AddPlayer()
        {
            if (PlayerController.Instance)
            {
                AddMember(PlayerController.Instance.transform, playerWeight, playerRadius);
            }
        }

        public void RemovePlayer()
        {
            if (PlayerController.Instance)
            {
                RemoveMember(PlayerController.Instance.transform);
            }
        }

        private void UpdatePosition()
        {
            // Drops members whose transform was destroyed before their positions are read, since
            // reading a destroyed transform's position throws.
            _targets.RemoveAll(t => !t.target);

            Vector3 sum = Vector3.zero;
            float totalWeight = 0f;
            foreach (var t in _targets)
            {
                if (t.weight <= 0f) continue;
                sum += t.target.position * t.weight;
                totalWeight += t.weight;
            }

            // With no positive weight the object stays where it is, and its own z is always kept.
            // Example: a player at (0,0) with weight 1 and a speaker at (4,2) with weight 3 give
            // (12,6)/4 = (3,1.5).
            if (totalWeight > 0f)
            {
                Vector3 center = sum / totalWeight;
                center.z = transform.position.z;
                transform.position = center;
            }
        }
    }
}
