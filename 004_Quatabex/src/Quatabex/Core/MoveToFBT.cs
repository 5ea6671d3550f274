/*
 * A behaviour-tree action that sends the owner's path follower toward a fixed point and succeeds
 * once within 0.1 units of it. The follower is stopped whenever the task exits. The follower is
 * looked up once, at init, preferring the one a HumanController holds.
 */
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Tasks.Actions;
using Pathfinding;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Walks to a fixed position and succeeds once there.
    /// </summary>
    public class MoveToFBT : ActionBase
    {
        private const float ArrivalDistance = 0.1f;

        private readonly Vector2 _targetPosition;
        private AIPath _aiPath;

        public MoveToFBT(Vector2 targetPosition)
        {
            Name = "move to";
            _targetPosition = targetPosition;
        }

        protected override void OnInit()
        {
            // Falls back to an AIPath on the owner itself when there is no HumanController or its
            // aiPath is unset; with no follower at all, every update fails.
            _aiPath = Owner.GetComponent<HumanController>() is { } human && human.aiPath ? human.aiPath : Owner.GetComponent<AIPath>();
        }

        protected override void OnStart()
        {
            if (_aiPath)
            {
                _aiPath.destination = _targetPosition;
                _aiPath.isStopped = false;
            }
        }

        protected override TaskStatus OnUpdate()
        {
            if (!_aiPath)
            {
                return TaskStatus.Failure;
            }
            // The distance is measured in 2D, so the owner's z plays no part.
            if (Vector2.Distance(Owner.transform.position, _targetPosition) <= ArrivalDistance)
            {
                return TaskStatus.Success;
            }

            // Someone else may have stopped or redirected the path follower meanwhile.
            _aiPath.destination = _targetPosition;
            _aiPath.isStopped = false;
            return TaskStatus.Continue;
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
