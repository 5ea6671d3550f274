/*
 * Moves the owner towards a target with an A* AIPath agent, as one task of a Fluid behaviour tree.
 * Each update reads the current target and succeeds once the 2D distance is within the threshold.
 * Otherwise it points the agent's destination at the target whenever the refresh timer has
 * elapsed. OnInit picks the agent, OnStart forces the first refresh, and OnExit halts the agent.
 */
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Tasks.Actions;
using Pathfinding;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Walks towards a (possibly moving) target until within the proximity threshold; the destination follows the
    /// target every refresh delay. Fails when there is no target (any more).
    /// </summary>
    public class GetCloseToTargetFBT : ActionBase
    {
        private readonly GameObject _target;
        private readonly System.Func<GameObject> _targetGetter;
        private readonly float _proximityThreshold;
        private readonly Timer _refreshTimer;

        private AIPath _aiPath;

        public GetCloseToTargetFBT(GameObject target, float proximityThreshold, float pathfindingRefreshDelay)
            : this(proximityThreshold, pathfindingRefreshDelay)
        {
            _target = target;
        }

        public GetCloseToTargetFBT(System.Func<GameObject> targetGetter, float proximityThreshold, float pathfindingRefreshDelay)
            : this(proximityThreshold, pathfindingRefreshDelay)
        {
            _targetGetter = targetGetter;
        }

        private GetCloseToTargetFBT(float proximityThreshold, float pathfindingRefreshDelay)
        {
            Name = "get close to target";
            _proximityThreshold = proximityThreshold;
            // Negative delays are clamped to 0.
            _refreshTimer = new Timer(Mathf.Max(0f, pathfindingRefreshDelay));
        }

        /// <summary>
        /// A fixed target that has been destroyed reads as false, so this falls back to the getter.
        /// That getter is null for the fixed-target constructor, so the task then fails.
        /// </summary>
        private GameObject CurrentTarget => _target ? _target : _targetGetter?.Invoke();

        protected override void OnInit()
        {
            // Prefers the HumanController's agent and otherwise takes an AIPath on the owner; with
            // neither, every update fails.
            _aiPath = Owner.GetComponent<HumanController>() is { } human && human.aiPath ? human.aiPath : Owner.GetComponent<AIPath>();
        }

        protected override void OnStart()
        {
            // The first update sets the destination at once.
            _refreshTimer.Complete();
        }

        protected override TaskStatus OnUpdate()
        {
            GameObject target = CurrentTarget;
            if (!target || !_aiPath)
            {
                return TaskStatus.Failure;
            }

            Vector2 targetPosition = target.transform.position;
            // Only x and y count, and this check runs before any refresh, so reaching the target
            // sets no new destination.
            if (Vector2.Distance(Owner.transform.position, targetPosition) <= _proximityThreshold)
            {
                return TaskStatus.Success;
            }

            if (_refreshTimer.HasElapsed())
            {
                _aiPath.destination = targetPosition;
                _aiPath.isStopped = false;
                _refreshTimer.Reset();
            }
            // With a 0.5 s delay, the destination is set on the first update and set again once
            // the timer has been ticked past 0.5 s.
            _refreshTimer.Tick(Time.deltaTime);

            return TaskStatus.Continue;
        }

        protected override void OnExit()
        {
            if (_aiPath)
            {
                // Halts the agent so it does not keep walking to the last destination once the
                // task has ended.
                _aiPath.isStopped = true;
            }
        }
    }
}
