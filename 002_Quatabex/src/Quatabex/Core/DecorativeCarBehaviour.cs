/*
 * Drives a decorative car along drivingDir at maxSpeed, swapping FMOD driving, idle and starting
 * sounds as it stops and resumes. BlockCar halts it, records the game-clock minute and starts the
 * idle loop; while roadBlocked it honks every honkCooldown seconds and, after more than 59 game
 * minutes stopped, reports progress on the "jam" achievement. UnblockCar only clears the flag;
 * Update then uses _unblockTimer to delay the restart by 0.75 seconds. A trigger tagged
 * CarDespawner sends the car back to startPosition so it loops.
 */
using FMODUnity;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class DecorativeCarBehaviour : MonoBehaviour
    {
        [SerializeField] private Transform startPosition;
        [SerializeField] private Vector3 drivingDir = new Vector3(-1, 0, 0);
        [SerializeField] private float maxSpeed = 4f;
        [SerializeField] private float honkCooldown = 4f;
        
        [Header("References")]
        [SerializeField] private StudioEventEmitter drivingEventEmitter;
        [SerializeField] private StudioEventEmitter idleEventEmitter;
        [SerializeField] private StudioEventEmitter startingEventEmitter;
        [SerializeField] private StudioEventEmitter hornEventEmitter;
        
        /// <summary>
        /// Counts down while blocked; it starts at 0, so the first block honks on its first frame,
        /// and it is not reset on unblock, so a later block resumes from the leftover value.
        /// </summary>
        private float _honkTimer;
        private float _unblockTimer;
        private bool _isDriving = true;

        /// <summary>
        /// Total game minutes when BlockCar ran, compared with the current total for the
        /// achievement.
        /// </summary>
        public int carStoppedTime;
        public bool roadBlocked = false;

        /// <summary>
        /// Limits the achievement call to one per stop; cleared when the car starts driving again.
        /// </summary>
        private bool _triedUnlockingAchivement = false;
        
        public void BlockCar()
        {
            carStoppedTime = SingletonFindableMonobehavior<ClockManager>.Instance.GetTotalMinutes();
            roadBlocked = true;
            // Clearing _isDriving lets Update restart the driving sound once the road clears.
            _isDriving = false;
            
            if (drivingEventEmitter.IsPlaying())
            {
                drivingEventEmitter.Stop();
            }

            if (startingEventEmitter.IsPlaying())
            {
                startingEventEmitter.Stop();
            }

            if (!idleEventEmitter.IsPlaying())
            {
                idleEventEmitter.Play();
            }
        }

        public void UnblockCar() => roadBlocked = false;

        private void Update()
        {
            _unblockTimer += Time.deltaTime;
            
            if (roadBlocked)
            {
                _honkTimer -= Time.deltaTime;
                // Pinning the timer to -0.75 on every blocked frame makes the restart delay count
                // from the unblock, not from the block.
                _unblockTimer = -0.75f;

                if (_honkTimer < 0)
                {
                    hornEventEmitter.Play();
                    _honkTimer = honkCooldown;
                }
                
                // Example: stopped at minute 600, the call fires once the clock reaches 660
                // (difference 60 > 59).
                if (!_triedUnlockingAchivement && SingletonFindableMonobehavior<ClockManager>.Instance.GetTotalMinutes() - carStoppedTime > 59)
                {
                    SingletonFindableMonobehavior<AchievementManager>.Instance.SetProgress("jam", 1);
                    _triedUnlockingAchivement = true;
                }
            }
            else
            {
                // After unblock the timer climbs from -0.75: nothing happens until -0.25, the
                // starting sound plays between -0.25 and 0, and motion resumes once it passes 0.
                if (_unblockTimer > 0f)
                {
                    if (!_isDriving)
                    {
                        _isDriving = true;
                        _triedUnlockingAchivement = false;                        
                        if (idleEventEmitter.IsPlaying())
                        {
                            idleEventEmitter.Stop();
                        }
                        
                        if (!drivingEventEmitter.IsPlaying())
                        {
                            drivingEventEmitter.Play();
                        }
                    }
                    
                    // Speed is maxSpeed units per second times the length of drivingDir; the
                    // default (-1, 0, 0) has length 1.
                    transform.position += drivingDir * (maxSpeed * Time.deltaTime);
                }
                else if(_unblockTimer > -0.25f && !startingEventEmitter.IsPlaying())
                {
                    startingEventEmitter.Play();
                }
            }
        }

        private void OnTriggerEnter2D(Collider2D collision)
        {
            if (collision.tag == "CarDespawner")
                transform.position = startPosition.position;
        }

    }
}
