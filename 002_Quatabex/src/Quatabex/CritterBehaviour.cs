/*
 * Makes an idle critter flee in a fixed direction once the player enters its trigger. It
 * accelerates each frame and destroys itself when its renderer stops being visible to any camera
 * or when it hits a collider. Inspector booleans set the initial facing and the flee direction,
 * checked in the order up, down, left, right, so only the first true flag applies. FacingDir
 * animator values are 0 down, 1 left, 2 up and 3 right. Triggering sets isMoving, which Update,
 * OnBecameInvisible and OnCollisionEnter2D all check.
 */
using FMODUnity;
using UnityEngine;

namespace Quatabex
{
    public class CritterBehaviour : MonoBehaviour
    {
        //General
        private bool isMoving;
        private Vector2 moveDir;

        [Header("Settings")]
        [SerializeField] private float maxSpeed = 10;
        [SerializeField] private float acceleration = 1.2f;
        private float speed = 5;
        /// <summary>
        /// Frogs start at this speed instead of 5, so they take longer to reach maxSpeed.
        /// </summary>
        private float frogSpeed = 0.5f;

        //Inspector Options
        [SerializeField] private bool isFrog;
        [SerializeField] private bool moveUp;
        [SerializeField] private bool moveDown;
        [SerializeField] private bool moveLeft;
        [SerializeField] private bool moveRight;
        [SerializeField] private bool facingUp;
        [SerializeField] private bool facingDown;
        [SerializeField] private bool facingLeft;
        [SerializeField] private bool facingRight;

        [Header("References")]
        [SerializeField] private Animator animator;

        [Header("Audio")]
        [SerializeField] private EventReference birdFlappingFmodER;

        private void Start()
        {
            if (isFrog)
                speed = frogSpeed;

            if (facingUp)
                animator.SetInteger("FacingDir", 2);
            else if (facingDown)
                animator.SetInteger("FacingDir", 0);
            else if (facingLeft)
                animator.SetInteger("FacingDir", 1);
            else if (facingRight)
                animator.SetInteger("FacingDir", 3);
        }

        private void Update()
        {
            if (isMoving)
            {
                // Speed grows by a factor each frame: at speed 5, acceleration 1.2 and a 0.02 s
                // frame, 5 × 1.024 = 5.12. The limit is checked before the multiply, so speed can
                // end up to one frame's growth above maxSpeed.
                if (speed < maxSpeed)
                    speed *= acceleration * Time.deltaTime + 1;

                Vector3 charPosition = transform.position;
                Vector2 currentPosition = new Vector2(charPosition.x, charPosition.y);
                currentPosition += moveDir * speed * Time.deltaTime;
                transform.position = currentPosition;
            }
        }

        private void OnBecameInvisible()
        {
            if (isMoving)
                Destroy(this.gameObject);
        }

        private void OnCollisionEnter2D(Collision2D collision)
        {
            if (isMoving)
                Destroy(this.gameObject);
        }

        private void OnTriggerEnter2D(Collider2D collision)
        {
            if (collision.CompareTag("Player"))
            {
                // Only the first player contact starts the flight and plays the flap sound.
                if (!isMoving)
                {
                    isMoving = true;
                    animator.SetBool("Running", true);
                    SetMoveDir();

                    RuntimeManager.PlayOneShot(birdFlappingFmodER, Vector3.zero);
                }
            }
        }

        /// <summary>
        /// If no move flag is set, moveDir stays zero and the critter plays its running animation
        /// in place.
        /// </summary>
        private void SetMoveDir()
        {
            if (moveUp)
            {
                moveDir = Vector2.up;
                animator.SetInteger("FacingDir", 2);
            }
            else if (moveDown)
            {
                moveDir = Vector2.down;
                animator.SetInteger("FacingDir", 0);
            }
            else if (moveLeft)
            {
                moveDir = Vector2.left;
                animator.SetInteger("FacingDir", 1);
            }
            else if (moveRight)
            {
                moveDir = Vector2.right;
                animator.SetInteger("FacingDir", 3);
            }
        }
    }
}
