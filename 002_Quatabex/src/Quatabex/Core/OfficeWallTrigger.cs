/*
 * Plays hide and show animations and sounds on an office wall as the player enters and leaves its
 * 2D trigger. The hidden state is static, so it is shared by every instance and kept across scene
 * loads in the session; Start uses it to pick the BeginHidden or BeginShown animator trigger, and
 * 1.5 seconds later hides the wall if the player is above it. Show and Hide return early when the
 * state already matches, so repeated triggers do not replay the sound.
 */
using FMODUnity;
using System.Collections;
using UnityEngine;

namespace Quatabex.Core
{
    public class OfficeWallTrigger : MonoBehaviour
    {
        [Header("Settings")]
        [SerializeField] private Animator wallAnimator;
        [SerializeField] private hideDirection leaveDirection;
        [Header("Audio")]
        [SerializeField] private EventReference showSoundER;
        [SerializeField] private EventReference hideSoundER;

        /// <summary>
        /// Static: one value for every OfficeWallTrigger, so walls in other rooms or scenes read
        /// and change the same flag.
        /// </summary>
        private static bool hidden = false;

        private enum hideDirection
        {
            Up,
            Down,
            Left,
            Right
        }

        private void Start()
        {
            if (hidden)
            {
                wallAnimator.SetTrigger("BeginHidden");
            }
            else
            {
                wallAnimator.SetTrigger("BeginShown");
            }

            StartCoroutine(SkipFrameThenCheck());
        }

        private IEnumerator SkipFrameThenCheck()
        {
            // Waits 1.5 seconds, not one frame, before comparing the player's height with the
            // wall's.
            yield return new WaitForSeconds(1.5f);
            if (PlayerController.Instance.transform.position.y > transform.position.y)
            {
                Hide();
            }
        }

        private void OnTriggerEnter2D(Collider2D collision)
        {
            // Entering hides and leaving shows, whatever leaveDirection is set to.
            if (collision.CompareTag("Player")) Hide();
        }

        private void OnTriggerExit2D(Collider2D other)
        {
            if (other.CompareTag("Player")) Show();
        }

        /// <summary>
        /// Chooses Hide or Show from which side of the wall the player is on, per leaveDirection;
        /// the Down, Right and Left branches call Hide without checking hidden and rely on Hide's
        /// early return. Example with Up: wall at y = 1, player at y = 3 while shown, so the wall
        /// hides.
        /// </summary>
        private void ShowOrHide(Transform player)
        {
            switch (leaveDirection)
            {
                case hideDirection.Up:
                    if (!hidden && player.position.y > transform.position.y)
                    {
                        Hide();
                    }
                    else if (hidden && player.position.y < transform.position.y)
                    {
                        Show();
                    }
                    break;
                case hideDirection.Down:
                    if (player.position.y < transform.position.y)
                    {
                        Hide();
                    }
                    else if (hidden && player.position.y > transform.position.y)
                    {
                        Show();
                    }
                    break;
                case hideDirection.Right:
                    if (player.position.x > transform.position.x)
                    {
                        Hide();
                    }
                    else if (hidden && player.position.x < transform.position.x)
                    {
                        Show();
                    }
                    break;
                case hideDirection.Left:
                    if (player.position.x < transform.position.x)
                    {
                        Hide();
                    }
                    else if (hidden && player.position.x > transform.position.x)
                    {
                        Show();
                    }
                    break;
            }
        }
        

        private void Show()
        {
            if (!hidden) return;

            wallAnimator.SetTrigger("Show");
            // PlayOneShot at Vector3.zero plays the sound at the world origin, not at the wall.
            RuntimeManager.PlayOneShot(showSoundER, Vector3.zero);
            hidden = false;
        }

        private void Hide()
        {
            if (hidden) return;
            
            wallAnimator.SetTrigger("Hide");
            RuntimeManager.PlayOneShot(hideSoundER, Vector3.zero);
            hidden = true;
        }        
    }
}
