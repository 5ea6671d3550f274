using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The graphics of a human character (player, NPCs, customers): feeds the animator with the facing direction, the
    /// movement speed and the walking/running states, and mirrors the sprite when facing left.
    /// </summary>
    public class HumanCommonGFX : MonoBehaviour
    {
        private static readonly int AnimPropMoveX = Animator.StringToHash("MoveX");
        private static readonly int AnimPropMoveY = Animator.StringToHash("MoveY");
        private static readonly int AnimPropSpeed = Animator.StringToHash("SpeedAnimationMultiplier");
        private static readonly int AnimPropIsWalking = Animator.StringToHash("IsWalking");
        private static readonly int AnimPropIsRunning = Animator.StringToHash("IsRunning");

        [Header("References")]
        [SerializeField] private Animator animator;
        [SerializeField] private SpriteRenderer spriteRenderer;

        [Header("Settings")]
        [Tooltip("Mirror the sprite when facing left (the art only has a right-facing side view).")]
        [SerializeField] private bool flipSpriteWhenFacingLeft = true;

        private Vector2 _facingDirection = Vector2.down;
        private Vector2 _speed;
        private bool _isWalking;
        private bool _isRunning;

        /// <summary>Normalized direction the character looks at. Setting a zero vector is ignored.</summary>
        public Vector2 FacingDirection
        {
            get => _facingDirection;
            set
            {
                if (value.sqrMagnitude < 1e-6f)
                {
                    return;
                }

                _facingDirection = value.normalized;
                // A still character keeps no speed; a moving one keeps its speed along the new direction.
                _speed = _facingDirection * _speed.magnitude;
                UpdateAnimator();
            }
        }

        /// <summary>Current velocity of the character; a non-zero speed also turns it.</summary>
        public Vector2 Speed
        {
            get => _speed;
            set
            {
                _speed = value;
                if (value.sqrMagnitude >= 1e-6f)
                {
                    _facingDirection = value.normalized;
                }
                UpdateAnimator();
            }
        }

        public bool IsWalking
        {
            get => _isWalking;
            set
            {
                _isWalking = value;
                UpdateAnimator();
            }
        }

        public bool IsRunning
        {
            get => _isRunning;
            set
            {
                _isRunning = value;
                UpdateAnimator();
            }
        }

        private void Awake()
        {
            if (!animator)
            {
                animator = GetComponentInChildren<Animator>();
            }
            if (!spriteRenderer)
            {
                spriteRenderer = GetComponentInChildren<SpriteRenderer>();
            }
            UpdateAnimator();
        }

        private void UpdateAnimator()
        {
            if (animator)
            {
                animator.SetFloat(AnimPropMoveX, _facingDirection.x);
                animator.SetFloat(AnimPropMoveY, _facingDirection.y);
                animator.SetFloat(AnimPropSpeed, _speed.magnitude);
                animator.SetBool(AnimPropIsWalking, _isWalking);
                animator.SetBool(AnimPropIsRunning, _isRunning);
            }

            // Mostly-horizontal facing decides the side of the sprite; vertical facing keeps the last side.
            if (flipSpriteWhenFacingLeft && spriteRenderer && Mathf.Abs(_facingDirection.x) > Mathf.Abs(_facingDirection.y))
            {
                spriteRenderer.flipX = _facingDirection.x < 0f;
            }
        }
    }
}
