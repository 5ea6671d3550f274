/*
 * Drives a door's Animator through its Open bool and plays FMOD one-shot sounds for it. Open and
 * Close set the bool, play the open or close sound chosen by door type, and add the optional sound
 * on non-shop doors. OpenThenClose chains them in a coroutine with waits. A door tied to a level
 * entry snaps open or shut in Start, depending on whether the current level entry matches its own
 * name. An open door then waits for the passive game state plus closeDelay before it closes.
 */
using System.Collections;
using FMODUnity;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class DoorAnimation : MonoBehaviour
    {
        /// <summary>
        /// Hashed once per class so the Animator calls skip a string lookup each time.
        /// </summary>
        private static readonly int AnimPropOpen = Animator.StringToHash("Open");
        private static readonly int AnimTriggerSetImmediate = Animator.StringToHash("SetImmediate");
        
        private enum DoorType
        {
            Regular,
            Camper,
            Sliding
        }
        
        [SerializeField] private DoorType doorType;
        [SerializeField] private bool isShop;
        [SerializeField] private bool isTiedToLevelEntry;
        [SerializeField] private string doorLevelEntry;
        [SerializeField] private Animator animator;
        [SerializeField] private float closeDelay;
        [SerializeField] private float openAnimationDuration = 0.317f;
        
        [Header("Audio")]
        [SerializeField] private EventReference optionalSoundER;

        private IEnumerator Start()
        {
            if (isTiedToLevelEntry)
            {
                GameObject debugObject = gameObject;
                if (string.IsNullOrEmpty(doorLevelEntry))
                {
                    // Only a warning: the comparison below still runs with the empty name.
                    Debug.LogWarning("Door tied to level entry misses the level entry name: " + debugObject.name, debugObject);
                }

                // True only when the level manager's current entry equals this door's entry name,
                // meaning the level was entered through this door.
                bool openDoorAsWentThroughTheDoor = LevelManager.Instance.CurrentLevelEntry == doorLevelEntry;

                animator.SetBool(AnimPropOpen, openDoorAsWentThroughTheDoor);
                // The trigger fires after the bool is set, so the Animator already holds the
                // wanted open state when it handles the trigger.
                animator.SetTrigger(AnimTriggerSetImmediate);
                
                // The door only closes if we went through it
                if (openDoorAsWentThroughTheDoor)
                {
                    // Polls once per frame; closeDelay starts counting only after the state has
                    // become Passive.
                    while (GameStateManager.GameState != GameState.Passive)
                    {
                        yield return null;
                    }
                    yield return new WaitForSeconds(closeDelay);

                    Close();
                }
            }
        }

        public void Open()
        {
            animator.SetBool(AnimPropOpen, true);
            PlayOpenSound();

            // Shop doors skip the optional sound here.
            if (!optionalSoundER.IsNull && !isShop)
            {
                RuntimeManager.PlayOneShot(optionalSoundER);
            }
        }

        public void Close()
        {
            animator.SetBool(AnimPropOpen, false);
            PlayCloseSound();

            if (!optionalSoundER.IsNull && !isShop)
            {
                RuntimeManager.PlayOneShot(optionalSoundER);
            }
        }

        public void OpenThenClose(float openCloseDelay)
        {
            StartCoroutine(OpenThenCloseCoroutine(openCloseDelay));
        }
        
        private IEnumerator OpenThenCloseCoroutine(float openCloseDelay)
        {
            Open();
            
            // Waits out the open animation, 0.317 s by default, before the optional sound; with
            // openCloseDelay 1 the door closes about 1.317 s after the call.
            yield return new WaitForSeconds(openAnimationDuration);
            
            // No shop check here, so shop doors hear the optional sound in this sequence; non-shop
            // doors hear it a second time after Open().
            if (!optionalSoundER.IsNull)
            {
                RuntimeManager.PlayOneShot(optionalSoundER);
            }
            
            yield return new WaitForSeconds(openCloseDelay);
            
            Close();
        }

        private void PlayOpenSound()
        {
            // There is no default case, so a door type outside the three listed plays no sound.
            switch (doorType)
            {
                case DoorType.Regular:
                    RuntimeManager.PlayOneShot(VFXManager.Instance.doorOpenER);
                    break;
                case DoorType.Camper:
                    RuntimeManager.PlayOneShot(VFXManager.Instance.camperDoorOpenER);
                    break;
                case DoorType.Sliding:
                    RuntimeManager.PlayOneShot(VFXManager.Instance.slidingDoorOpenER);
                    break;
            }
        }
        
        private void PlayCloseSound()
        {
            switch (doorType)
            {
                case DoorType.Regular:
                    RuntimeManager.PlayOneShot(VFXManager.Instance.doorCloseER);
                    break;
                case DoorType.Camper:
                    RuntimeManager.PlayOneShot(VFXManager.Instance.camperDoorCloseER);
                    break;
                case DoorType.Sliding:
                    RuntimeManager.PlayOneShot(VFXManager.Instance.slidingDoorCloseER);
                    break;
            }
        }
    }
}
