/*
 * Adds Quatabex steps to the Fluid Behavior Tree builder and defines the action nodes behind
 * several of them. Each builder extension builds one node and adds it. Timeout and Monitor use
 * AddNodeWithPointer, so the nodes added after them nest inside until the builder's End(). The
 * action nodes cache their Customer or HumanController from the tree's Owner in OnInit and act on
 * it in OnStart and OnUpdate. The interaction nodes share the owner Customer's
 * customerInteractionStatus: the approach and chat nodes fail on it, set it to Failure when their
 * target disappears or time runs out, and EndInteractionFBT clears the target and resets it to
 * None.
 */
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Tasks.Actions;
using CleverCrow.Fluid.BTs.TaskParents;
using CleverCrow.Fluid.BTs.Trees;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Every method returns the builder from AddNode or AddNodeWithPointer so calls can chain; the
    /// overloads that take a Func hand the delegate to the node instead of a fixed object.
    /// </summary>
    public static class BehaviorTreeBuilderQuatabexExtensions
    {
        public static BehaviorTreeBuilder GetCloseToTarget(this BehaviorTreeBuilder builder, GameObject target, float proximityThreshold, float pathfindingRefreshDelay = 0.5f)
        {
            return builder.AddNode(new GetCloseToTargetFBT(target, proximityThreshold, pathfindingRefreshDelay));
        }

        public static BehaviorTreeBuilder GetCloseToTarget(this BehaviorTreeBuilder builder, System.Func<GameObject> targetGetter, float proximityThreshold, float pathfindingRefreshDelay = 0.5f)
        {
            return builder.AddNode(new GetCloseToTargetFBT(targetGetter, proximityThreshold, pathfindingRefreshDelay));
        }

        public static BehaviorTreeBuilder MoveTo(this BehaviorTreeBuilder builder, Vector2 targetPosition)
        {
            return builder.AddNode(new MoveToFBT(targetPosition));
        }

        public static BehaviorTreeBuilder FaceAt(this BehaviorTreeBuilder builder, Vector2 direction)
        {
            return builder.AddNode(new FaceAtFBT(direction));
        }
        
        public static BehaviorTreeBuilder FaceAtTarget(this BehaviorTreeBuilder builder, Transform transform)
        {
            return builder.AddNode(new FaceAtTargetFBT(transform));
        }
        
        public static BehaviorTreeBuilder FaceAtTarget(this BehaviorTreeBuilder builder, System.Func<Transform> targetGetter)
        {
            return builder.AddNode(new FaceAtTargetFBT(targetGetter));
        }

        /// <summary>
        /// Pickup an item
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="targetItem"></param>
        /// <param name="movedByImpulsivity">Does the following action involve movement? This info is used to scale with <see cref="Impulsivity.ImpulsiveSpeed"/></param>
        /// <returns></returns>
        public static BehaviorTreeBuilder PickupItem(this BehaviorTreeBuilder builder, EntityItem targetItem, bool movedByImpulsivity)
        {
            return builder.AddNode(new PickupItemFBT(targetItem, movedByImpulsivity));
        }

        public static BehaviorTreeBuilder PickupItems(this BehaviorTreeBuilder builder, EntityItem targetItem, int quantity)
        {
            return builder.AddNode(new PickupItemsFBT(targetItem, quantity));
        }

        public static BehaviorTreeBuilder PickupItems(this BehaviorTreeBuilder builder, System.Func<EntityItem> targetGetter, int quantity = 1)
        {
            return builder.AddNode(new PickupItemsFBT(targetGetter, quantity));
        }

        public static BehaviorTreeBuilder PickupItemFromFridge(this BehaviorTreeBuilder builder, Fridge targetFridge, Vector2 pickupPosition)
        {
            return builder.AddNode(new PickupItemFromFridgeFBT(targetFridge, pickupPosition));
        }
        
        public static BehaviorTreeBuilder NotifyInteraction(this BehaviorTreeBuilder builder, Customer originalSender)
        {
            return builder.AddNode(new NotifyInteractionFBT(originalSender));
        }

        public static BehaviorTreeBuilder EndInteraction(this BehaviorTreeBuilder builder)
        {
            return builder.AddNode(new EndInteractionFBT());
        }

        /// <summary>
        /// Opens a decorator: the builder pointer moves into it, so the next node added becomes its
        /// child, and End() must close it.
        /// </summary>
        public static BehaviorTreeBuilder Timeout(this BehaviorTreeBuilder builder, float duration)
        {
            return builder.AddNodeWithPointer(new TimeoutDecoratorFBT(duration));
        }

        public static BehaviorTreeBuilder Chat(this BehaviorTreeBuilder builder, Customer otherCustomer, float duration)
        {
            return builder.AddNode(new ChattingStateFBT(otherCustomer, duration));
        }
        
        public static BehaviorTreeBuilder GetCloseToInteractionTarget(this BehaviorTreeBuilder builder, Customer targetCustomer, float proximityThreshold, float waitDuration)
        {
            return builder.AddNode(new GetCloseToInteractionTargetFBT(targetCustomer, proximityThreshold, waitDuration));
        }
        
        public static BehaviorTreeBuilder WaitForInteractionTarget(this BehaviorTreeBuilder builder, Customer targetCustomer, float proximityThreshold)
        {
            return builder.AddNode(new WaitForInteractionTargetFBT(targetCustomer, proximityThreshold));
        }
        
        /// <summary>
        /// Also opens a parent node like Timeout; params allows any number of conditions, including
        /// none, which yields an empty array.
        /// </summary>
        public static BehaviorTreeBuilder Monitor(this BehaviorTreeBuilder builder, params System.Func<bool>[] conditions)
        {
            return builder.AddNodeWithPointer(new MonitorFBT(conditions));
        }

        /// <summary>
        /// The duration defaults to one unit when not given, and the timescale is read through the
        /// getter instead of being fixed at build time.
        /// </summary>
        public static BehaviorTreeBuilder WaitTimeWithVariableTimescale(this BehaviorTreeBuilder builder, System.Func<float> timescaleGetter, float duration = 1f)
        {
            return builder.AddNode(new WaitTimeWithVariableTimescaleFBT(timescaleGetter, duration));
        }
    }

    #region FBTs
    
    public class ChattingStateFBT : ActionBase
    {
        /// <summary>
        /// Built once in the constructor with the chat duration, so it belongs to this node
        /// instance for the tree's lifetime.
        /// </summary>
        private readonly Timer _timer;
        private readonly float _duration;
        private readonly Customer _otherCustomer;

        private Customer _customer;
        private IThoughtBubble _thoughtBubble;

        public ChattingStateFBT(Customer otherCustomer, float duration)
        {
            _timer = new Timer(duration);
            _otherCustomer = otherCustomer;
            _duration = duration;
        }

        protected override void OnInit()
        {
            // OnInit runs once per node, so the customer and its thought bubble are looked up a
            // single time.
            _customer = Owner.GetComponent<Customer>();
            _thoughtBubble = _customer.Npc.ThoughtBubble;
        }

        protected override void OnStart()
        {
            // Nothing is set up unless the interaction has already succeeded; in that case a
            // missing or destroyed partner (Unity's bool check) turns the status to Failure, which
            // makes the first OnUpdate fail.
            if(_customer.customerInteractionStatus == CustomerInteractionStatus.Success)
            {
                if(_otherCustomer)
                {
                    // Turns the owner toward the partner using the raw offset between their
                    // positions.
                    _customer.HumanController.humanCommonGfx.FacingDirection = _otherCustomer.transform.position - Owner.transform.position;
                    _thoughtBubble.SetAnimatedIcon(SingletonScriptableObject<IconDatabase>.Instance.chatIconPrefab, _duration, false);
                }
                else
                {
                    _customer.customerInteractionStatus = CustomerInteractionStatus.Failure;
                }
            }
        }

        protected override TaskStatus OnUpdate()
        {
            // Checked every update, so the chat aborts as soon as the status changes or the
            // partner is destroyed.
            if(_customer.customerInteractionStatus != CustomerInteractionStatus.Success || !_otherCustomer)
            {
                return TaskStatus.Failure;
            }

            // Elapsed is tested before ticking, so Success comes on the update after the tick that
            // crosses the duration.
            if(_timer.HasElapsed())
            {
                return TaskStatus.Success;
            }

            _timer.Tick(Time.deltaTime);
            return TaskStatus.Running;
        }

        protected override void OnExit()
        {
            // Only a chat that ran its full duration sets the status to Failure; chat and approach
            // nodes run on this customer afterwards then fail until something sets it back.
            if(_timer.HasElapsed())
            {
                _customer.customerInteractionStatus = CustomerInteractionStatus.Failure;
            }
        }
    }

    public class EndInteractionFBT : ActionBase
    {
        private Customer _customer;

        protected override void OnInit()
        {
            _customer = Owner.GetComponent<Customer>();
        }

        protected override TaskStatus OnUpdate()
        {
            // Clears the target and the status in one update and succeeds immediately.
            _customer.interactionTarget = null;
            _customer.customerInteractionStatus = CustomerInteractionStatus.None;
            return TaskStatus.Success;
        }
    }

    public class FaceAtFBT : ActionBase
    {
        private readonly Vector2 _direction;
        private HumanController _human;

        public FaceAtFBT(Vector2 direction)
        {
            _direction = direction;
        }

        protected override void OnInit()
        {
            _human = Owner.GetComponent<HumanController>();
        }

        protected override TaskStatus OnUpdate()
        {
            // The stored direction is applied as given, without normalizing.
            _human.humanCommonGfx.FacingDirection = _direction;
            return TaskStatus.Success;
        }
    }

    public class FaceAtTargetFBT : ActionBase
    {
        private readonly Transform _target;
        private readonly System.Func<Transform> _targetGetter;

        /// <summary>
        /// Only one of the two fields is set, by whichever constructor ran; the getter is invoked
        /// again on every read.
        /// </summary>
        private Transform CurrentTarget => _target ?? _targetGetter?.Invoke();

        private HumanController _human;

        public FaceAtTargetFBT(Transform target)
        {
            _target = target;
        }

        public FaceAtTargetFBT(System.Func<Transform> targetGetter)
        {
            _targetGetter = targetGetter;
        }

        protected override void OnInit()
        {
            _human = Owner.GetComponent<HumanController>();
        }

        protected override TaskStatus OnUpdate()
        {
            Transform currentTarget = CurrentTarget;

            // Unity's bool check also catches a destroyed Transform; the node then fails without
            // touching the facing.
            if (!currentTarget)
            {
                return TaskStatus.Failure;
            }

            // The cast to Vector2 drops z before normalizing; a target at (3, 4) from an owner at
            // the origin gives (0.6, 0.8).
            _human.humanCommonGfx.FacingDirection = ((Vector2)(currentTarget.position - Owner.transform.position)).normalized;
            
            return TaskStatus.Success;
        }
    }

    public class GetCloseToInteractionTargetFBT : ActionBase
    {
        private readonly Customer _targetCustomer;
        private readonly float _proximityThreshold;
        /// <summary>
        /// One timer per node instance, created with waitDuration; it bounds how long the owner
        /// waits for the interaction to succeed.
        /// </summary>
        private readonly Timer _waitTimer;
        private readonly float _waitDuration;

        private Customer _ownerCustomer;
        private HumanController _ownerHuman;

        public GetCloseToInteractionTargetFBT(Customer targetCustomer, float proximityThreshold, float waitDuration)
        {
            _targetCustomer = targetCustomer;
            _proximityThreshold = proximityThreshold;
            _waitTimer = new Timer(waitDuration);
            _waitDuration = waitDuration;
        }

        protected override void OnInit()
        {
            _ownerCustomer = Owner.GetComponent<Customer>();
            _ownerHuman = _ownerCustomer.HumanController;
        }

        protected override void OnStart()
        {
            // The path destination is set only once, to where the target stands at start; without
            // a target the status goes to Failure and the first update fails.
            if (_targetCustomer)
            {
                _ownerHuman.aiPath.destination = _targetCustomer.transform.position;
                _ownerHuman.aiPath.isStopped = false;

                // Shows the target's sprite in the owner's bubble for the wait duration; OnExit
                // clears it however the node ends.
                _ownerHuman.thoughtBubble.SetSpriteIcon(_targetCustomer.sprite, _waitDuration, true);
            }
            else
            {
                _ownerCustomer.customerInteractionStatus = CustomerInteractionStatus.Failure;
            }
        }

        protected override TaskStatus OnUpdate()
        {
            // A Failure status set by either side ends the approach at once.
            if(_ownerCustomer.customerInteractionStatus == CustomerInteractionStatus.Failure)
            {
                return TaskStatus.Failure;
            }

            if (_targetCustomer)
            {
                // Within the threshold the owner stops but only succeeds once the status reads
                // Success; otherwise it keeps waiting in place while the timer runs.
                if (Vector2.Distance(Owner.transform.position, _targetCustomer.transform.position) <= _proximityThreshold)
                {
                    _ownerHuman.aiPath.isStopped = true;
                    if(_ownerCustomer.customerInteractionStatus == CustomerInteractionStatus.Success)
                    {
                        return TaskStatus.Success;
                    }
                }
                else
                {
                    // Moving back out of range resumes pathing toward the original destination.
                    _ownerHuman.aiPath.isStopped = false;
                }
            }
            else
            {
                _ownerCustomer.customerInteractionStatus = CustomerInteractionStatus.Failure;
                return TaskStatus.Failure;
            }

            // Example: with waitDuration 3 and no Success in time, the node fails after about 3
            // seconds of ticks and marks the interaction as Failure.
            if (_waitTimer.HasElapsed())
            {
                _ownerCustomer.customerInteractionStatus = CustomerInteractionStatus.Failure;
                return TaskStatus.Failure;
            }

            _waitTimer.Tick(Time.deltaTime);

            return TaskStatus.Running;
        }

        protected override void OnExit()
        {
            _ownerHuman.thoughtBubble.ResetBubble();
        }
    }
    #endregion
}
