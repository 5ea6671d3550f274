/*
 * Reads player input each frame, drives the character graphics and moves the Rigidbody2D. Update
 * computes the move vector, the speed shown by the graphics, the sprint particles and three
 * interaction points ahead of the player. FixedUpdate then applies the move using the same
 * SpeedModifier. Input is active only in the Default game state, following GameStateManager events
 * and OnEnable/OnDisable. Sprint state is static: it is restored from GlobalDataManager on enable,
 * written back on disable, and works as hold or toggle depending on isSprintToggle.
 */
using FMODUnity;
using Pathfinding;
using ScriptableObjectArchitecture;
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.InputSystem;
using UnityEngine.Serialization;
using UnityEngine.Tilemaps;
using YarnSpinner;

namespace Quatabex.Core
{
    [RequireComponent(typeof(InventoryHolder), typeof(Rigidbody2D))]
    public class PlayerController : MonoBehaviour
    {
        private static PlayerController _instance;
        /// <summary>
        /// Searches the scene only when the cached instance is missing or destroyed and the flag is
        /// not yet set. While a player exists, its Update clears the flag each frame, so at most
        /// one search happens per frame.
        /// </summary>
        public static PlayerController Instance
        {
            get
            {
                if (!_instance && !_alreadyCheckedInstance)
                {
                    _instance = FindObjectOfType<PlayerController>();
                    _alreadyCheckedInstance = true;
                }

                return _instance;
            }
        }

        public float followSpeed = 2;
        [Header("Parameters")]
        [SerializeField] private float speed = 5;
        [SerializeField] private float slowModifier = 0.4f;
        [SerializeField] private Vector2 startingFacingDirection;
        public bool isSlowed;
        
        [Header("References")]
        [SerializeField] private HumanCommonGFX humanCommonGfx;
        [SerializeField] private AIPath aiPath;
        [SerializeField] private BinderBlackboard binderBlackboard;
        [SerializeField] private ParticleSystem sprintParticleSystem;
        [SerializeField] private FloatVariable sprintModifierVar;

        private InventoryHolder _inventoryHolder;
        private Rigidbody2D _rb;
        private PlayerInputActions _inputActions;
        public bool canMove = true;

        private Vector2 _move;
        private Vector2 _face;
        private Vector2 _interactionVector;
        private Vector2 _lastNonZeroInteractionVector = Vector2.down;

        private Vector3 _interactionPoint0;
        private Vector3 _interactionPoint1;
        private Vector3 _interactionPoint2;

        public BinderBlackboard BlackBoard => binderBlackboard;
        public AIPath AIPath => aiPath;
        public HumanCommonGFX HumanCommonGfx => humanCommonGfx;
        public InventoryHolder InventoryHolder => _inventoryHolder;

        private static bool _alreadyCheckedInstance;
        private bool _wasIntro = false;
        public YarnProgram SoldOutYarnProgram;
        
        /// <summary>
        /// A static setting, so hold versus toggle sprint applies to every player instance.
        /// </summary>
        public static bool isSprintToggle = false;
        private static bool _isSprinting;
        /// <summary>
        /// The handlers are kept in fields so that OnDisable can remove the exact delegates that
        /// OnEnable added.
        /// </summary>
        private System.Action<InputAction.CallbackContext> _onSprintStarted;
        private System.Action<InputAction.CallbackContext> _onSprintCanceled;

        private void Awake()
        {
            // A second player destroys itself before creating any input actions. Its OnDestroy
            // then returns early on the null actions and leaves the first instance registered.
            if (_instance != null && _instance != this)
            {
                Debug.LogError("[PlayerController] Broken Singleton.");
                Destroy(gameObject);
                return;
            }

            _instance = this;

            _inputActions = new PlayerInputActions();
            _rb = this.GetRequiredComponent<Rigidbody2D>();
            _inventoryHolder = this.GetRequiredComponent<PlayerInventoryHolder>();
            humanCommonGfx.FacingDirection = startingFacingDirection;
            
            GameStateManager.GameStateChanged += OnGameStateChanged;
        }

        private void OnDestroy()
        {
            if (_inputActions == null) return;
            _inputActions.Dispose();
            _instance = null;
            GameStateManager.GameStateChanged -= OnGameStateChanged;
        }

        /// <summary>
        /// Any state other than Default, such as Paused, disables movement, facing and sprint input
        /// together.
        /// </summary>
        private void OnGameStateChanged()
        {
            if (GameStateManager.GameState == GameState.Default)
            {
                _inputActions.Enable();
            }
            else
            {
                _inputActions.Disable();
            }
        }

        private void OnEnable()
        {
            if (_inputActions == null) return;
            if (GameStateManager.GameState == GameState.Default)
            {
                _inputActions.Enable();
            }
            // lets us set to default settings if sprint has been changed in game
            _isSprinting = GlobalDataManager.Instance.isSprinting;
            
            // The graphics take the restored sprint state immediately, so the run animation
            // matches it before any input arrives.
            humanCommonGfx.IsRunning = _isSprinting; 
 
            // In toggle mode each press flips sprint; in hold mode a press turns it on. A
            // multiplier of exactly 1.0 gives no speed gain, so sprint is then forced off.
            _inputActions.Player.Sprint.started += _onSprintStarted = ctx =>
            {
                if (isSprintToggle)
                {
                    _isSprinting = !_isSprinting;
                    humanCommonGfx.IsRunning = _isSprinting;
                }
                else
                {
                    _isSprinting = true;
                    humanCommonGfx.IsRunning = true;
                }

                if (sprintModifierVar.Value == 1.0f)
                {
                    _isSprinting = false;
                    humanCommonGfx.IsRunning = false;
                }
            };
 
            // Stop sprint input: either fires once at release, or once when toggled off
            _inputActions.Player.Sprint.canceled += _onSprintCanceled = ctx =>
            {
                // In toggle mode the release is ignored, and sprint stays on until the next press.
                if (!isSprintToggle)
                {
                    _isSprinting = false;
                    humanCommonGfx.IsRunning = false;
                    
                }
            };

            // The sprint multiplier is set on every enable and replaces any earlier value: this
            // level uses 1.65 and every other level uses 1.80.
            if (LevelManager.Instance.CurrentLevelName == "The Shop - Small")
            {
                sprintModifierVar.Value = 1.65f;
            }
            else
            {
                sprintModifierVar.Value = 1.80f;
            }


        }

        private void OnDisable()
        {
            if (_inputActions == null) return;
            // Save sprint state to game data
            GlobalDataManager.Instance.isSprinting = _isSprinting;
            _inputActions.Player.Sprint.started -= _onSprintStarted;
            _inputActions.Player.Sprint.canceled -= _onSprintCanceled;
            _inputActions.Disable();
        }

        private void Update()
        {
            // Clearing the flag lets Instance search again the next time the instance is missing.
            _alreadyCheckedInstance = false;
            
            // Move input is zeroed while movement is blocked, during a level transition, or while
            // gamepad input is disabled.
            _move = canMove && !TransitionManager.Instance.inLevelTransition && GamepadManager.InputEnabled 
                ? _inputActions.Player.Move.ReadValue<Vector2>() 
                : Vector2.zero;
            // A threshold of 0.01 on the squared length means a stick deflection below 0.1 counts
            // as standing still.
            bool isMoving = _move.sqrMagnitude >= 0.01f;

            // Handle sprint particle effect
            if (_isSprinting && isMoving && !isSlowed)
            {
                // Start particle system if it's not already playing
                if (!sprintParticleSystem.isEmitting)
                {
                    sprintParticleSystem.Play();
                }

            }
            else
            {
                // Stop particle system when not sprinting or not moving
                if (sprintParticleSystem.isEmitting)
                {
                    // When the effect stops, the graphics speed is reset along the facing
                    // direction. If the player is moving, that value is overwritten further down
                    // in the same frame.
                    sprintParticleSystem.Stop();
                    humanCommonGfx.Speed = humanCommonGfx.FacingDirection * speed * SpeedModifier();
                }

            }

            if (isMoving)
            {
                // Keep input magnitude at most 1
                if (_move.sqrMagnitude > 1f) _move.Normalize();

                // Example: speed 5 at full deflection while sprinting with 1.80 gives a magnitude
                // of 9, and while slowed it gives 5 × 0.4 = 2.
                humanCommonGfx.Speed = _move * (speed * SpeedModifier());
            }
            else
            {
                // While the player stands still, face input only turns the character, using a
                // speed of 0.1 along the normalized face direction.
                _face = canMove
                    ? _inputActions.Player.Face.ReadValue<Vector2>()
                    : Vector2.zero;
                
                // Keep the direction of the face but with reduced speed
                if (_face.sqrMagnitude >= 0.01f)
                    humanCommonGfx.Speed = _face.normalized * 0.1f;
            }
            
            humanCommonGfx.IsWalking = isMoving;
            
            // The interaction direction follows the graphics speed, so face-only turning moves it
            // too. When it is zero, GetInteractionVector keeps returning the last nonzero
            // direction, which starts as down.
            _interactionVector = humanCommonGfx.Speed.normalized;
            if (_interactionVector.sqrMagnitude >= 0.01f)
            {
                _lastNonZeroInteractionVector = _interactionVector;
            }

            // Calculate the points used to check for interactable proximity
            _interactionPoint0 = (Vector3)((Vector2)transform.position + _interactionVector * 0.9f);
            // The points lie 0.9, 1.1 and 1.65 units ahead. When the interaction vector is zero,
            // all three sit at the player position.
            _interactionPoint1 = (Vector3)((Vector2)transform.position + _interactionVector * 1.1f);
            _interactionPoint2 = (Vector3)((Vector2)transform.position + _interactionVector * 1.65f);
        }
        
        private void FixedUpdate()
        {
            // The return also skips the Rigidbody move, not just a zero-length one.
            if (TransitionManager.Instance.inLevelTransition || !canMove) return;
            
            // Only move, if not blocked
            _rb.MovePosition(
                _rb.position + 
                (StaticVariables.SpeedAxisModifier * _move) * 
                (speed * SpeedModifier() * Time.fixedDeltaTime));
        }
        
        public Vector2 GetInteractionVector()
        {
            return _lastNonZeroInteractionVector;
        }

        private float SpeedModifier()
        {
            // Being slowed overrides sprint. Sprint counts only while moving, so standing still
            // returns 1.
            if (isSlowed) return slowModifier;
            
            // check for sprinting
            if (_isSprinting && _move.sqrMagnitude >= 0.01f) // running is when we sprint and move
            {
                return sprintModifierVar.Value;
            }
            
            return 1;
        }
        
        public float GetPlayerSpeed()
        {
            return speed;
        }

        /// <summary>
        /// Any index other than 0, 1 or 2 returns the world origin.
        /// </summary>
        public Vector3 GetInteractionPoint(int point)
        {
            switch (point)
            {
                default: return Vector3.zero;
                case 0: return _interactionPoint0;
                case 1: return _interactionPoint1;
                case 2: return _interactionPoint2;
            }
        }

        private void OnDrawGizmosSelected()
        {
            Gizmos.color = Color.white;

            // Only the nearest and farthest interaction points are drawn.
            Gizmos.DrawSphere(_interactionPoint0, 0.125f);
            Gizmos.DrawSphere(_interactionPoint2, 0.1f);
        }
    }
}
