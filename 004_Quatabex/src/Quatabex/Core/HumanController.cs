using System.Collections.Generic;
using CleverCrow.Fluid.BTs.Tasks;
using CleverCrow.Fluid.BTs.Trees;
using Pathfinding;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Drives an AI-controlled human (customer, employee, scheduled NPC): runs the queued behaviour trees one after
    /// the other, sets the walking speed of its <see cref="AIPath"/>, follows the paths its <see cref="Seeker"/>
    /// computes, and animates its graphics from the resulting velocity.
    /// </summary>
    public class HumanController : MonoBehaviour
    {
        [Header("References")]
        [SerializeField] private AIPath pathFollower;
        [SerializeField] private HumanCommonGFX gfx;
        [SerializeField] private Seeker seeker;
        [SerializeField] private ThoughtBubble thoughtBubbleBehaviour;

        [Header("Movement")]
        [Tooltip("Walking speed used when the character has no NPC settings.")]
        [SerializeField] private float baseSpeed = 2.5f;
        [Tooltip("Speed of the current movement; -1 uses the base speed.")]
        public float customSpeed = -1f;
        [Tooltip("Scales the speed of this character and of its timed behaviours.")]
        public float timeScale = 1f;

        private NPC _npc;
        private Employee _employee;
        private NPCWorldMover _worldMover;
        private InventoryHolder _inventoryHolder;
        private IThoughtBubble _thoughtBubble;
        private bool _movementPaused;

        public AIPath aiPath
        {
            get
            {
                if (!pathFollower)
                {
                    pathFollower = GetComponent<AIPath>();
                }
                return pathFollower;
            }
        }

        /// <summary>The character's graphics, found among its children (or parents) when not set.</summary>
        public HumanCommonGFX humanCommonGfx
        {
            get
            {
                if (!gfx)
                {
                    gfx = GetComponentInChildren<HumanCommonGFX>(true);
                }
                if (!gfx)
                {
                    gfx = GetComponentInParent<HumanCommonGFX>();
                }
                return gfx;
            }
        }

        /// <summary>Behaviour trees run in order: the first one is ticked each frame until it finishes.</summary>
        public Queue<BehaviorTree> BehaviorQueue { get; } = new Queue<BehaviorTree>();

        /// <summary>The last tree handed to this character, kept for inspection.</summary>
        public BehaviorTree TestTree { get; set; }

        public InventoryHolder InventoryHolder
        {
            get
            {
                if (!_inventoryHolder)
                {
                    _inventoryHolder = GetComponent<InventoryHolder>();
                }
                return _inventoryHolder;
            }
        }

        public IThoughtBubble thoughtBubble
        {
            get
            {
                if (_thoughtBubble == null || (_thoughtBubble is Object bubbleObject && !bubbleObject))
                {
                    _thoughtBubble = thoughtBubbleBehaviour ? thoughtBubbleBehaviour : GetComponentInChildren<IThoughtBubble>(true);
                    NPC npc = GetComponent<NPC>();
                    if (_thoughtBubble == null && npc)
                    {
                        _thoughtBubble = npc.ThoughtBubble;
                    }
                }
                return _thoughtBubble;
            }
        }

        /// <summary>Walking speed right now, in units per second.</summary>
        private float CurrentSpeed
        {
            get
            {
                float speed = customSpeed >= 0f ? customSpeed
                    : _npc && _npc.NpcSettings ? _npc.NpcSettings.baseSpeed : baseSpeed;
                // The employee walks faster with his upgrades
                if (_employee) speed *= _employee.SpeedModifier;
                return speed * Mathf.Max(0f, timeScale);
            }
        }

        /// <summary>A character talking to the player stands still, unless a cutscene moves it.</summary>
        private bool IsPaused => _npc && _npc.InDialogue && !(_worldMover && _worldMover.isControllingNPC);

        private void Awake()
        {
            if (!seeker)
            {
                seeker = GetComponent<Seeker>();
            }
            _npc = GetComponent<NPC>();
            _employee = GetComponent<Employee>();
            _worldMover = GetComponent<NPCWorldMover>();

            if (seeker)
            {
                seeker.pathCallback += OnPathComplete;
            }
        }

        private void OnDestroy()
        {
            if (seeker)
            {
                seeker.pathCallback -= OnPathComplete;
            }
        }

        // Paths started on the seeker (schedules, cutscenes) become the destination of the AIPath.
        private void OnPathComplete(Pathfinding.Path path)
        {
            if (path == null || path.error || path.vectorPath.Count == 0 || !aiPath)
            {
                return;
            }
            aiPath.destination = path.vectorPath[path.vectorPath.Count - 1];
        }

        private void Update()
        {
            bool paused = IsPaused;

            AIPath follower = aiPath;
            if (follower)
            {
                follower.maxSpeed = CurrentSpeed;
                if (paused)
                {
                    follower.canMove = false;
                    _movementPaused = true;
                }
                else if (_movementPaused)
                {
                    follower.canMove = true;
                    _movementPaused = false;
                }
            }

            if (!paused && BehaviorQueue.Count > 0)
            {
                BehaviorTree tree = BehaviorQueue.Peek();
                TaskStatus status = tree.Tick();
                // The tree may have cleared the queue itself (e.g. a customer leaving).
                if (status != TaskStatus.Continue && BehaviorQueue.Count > 0 && BehaviorQueue.Peek() == tree)
                {
                    BehaviorQueue.Dequeue();
                }
            }

            UpdateGfx(paused);
        }

        private void UpdateGfx(bool paused)
        {
            HumanCommonGFX graphics = humanCommonGfx;
            if (!graphics)
            {
                return;
            }

            Vector2 velocity = aiPath && !paused ? (Vector2)aiPath.velocity : Vector2.zero;
            bool isMoving = velocity.sqrMagnitude > 1e-4f;
            if (isMoving || graphics.Speed != Vector2.zero)
            {
                graphics.Speed = velocity;
            }
            graphics.IsWalking = isMoving;
        }
    }
}
