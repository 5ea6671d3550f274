/*
 * Hides or shows a room wall as the player leaves its 2D trigger and keeps the scene's Wall and
 * WallableArea objects in step. On exit, ShowOrHide decides from the exit side and leaveDirection;
 * a cutscene-teleport GameEvent and a check 1.5 seconds after Start hide the wall without sound
 * when the player is above it. Show clears the isHidden flag on the scene's walls and, if the
 * selected item is a WallableItem, shows the wallable areas; Hide sets the flags and hides and
 * fades out the wallable areas. The hidden flag is static and shared by every instance.
 */
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using System.Collections;
using UnityEngine;

namespace Quatabex.Core
{
    public class ShowAndHideWallTrigger : MonoBehaviour
    {
        [Header("Settings")]
        [SerializeField] private Animator wallAnimator;
        [SerializeField] private WallCollection wallsInScene;
        [SerializeField] private WallableAreaCollection wallableAreasInScene;
        [SerializeField] private GameEvent PlayerCutsceneTeleportedEvent;

        [SerializeField] private hideDirection leaveDirection;
        [Header("Audio")]
        [SerializeField] private EventReference showSoundER;
        [SerializeField] private EventReference hideSoundER;

        /// <summary>
        /// Static, so all instances and later scene loads read the same value; Start uses it to
        /// choose the initial animator state.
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
            // Added in Start and removed in OnDestroy, so a destroyed trigger stops receiving the
            // event.
            PlayerCutsceneTeleportedEvent.AddListener(OnPlayerCutsceneTeleported);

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

        private void OnDestroy()
        {
            PlayerCutsceneTeleportedEvent.RemoveListener(OnPlayerCutsceneTeleported);
        }

        /// <summary>
        /// This here add a lil' more logic for dialogues so the behavior is more reliable. Dialogues must check for
        /// 'CutsceneDetailedPositionning', which will return Z = 1, when using their Z to teleport player in a room.
        /// Careful not to trigger this event otherwise. 
        /// </summary>
        public void OnPlayerCutsceneTeleported()
        {
            // Only hides; a teleport below the wall leaves the current state as it is.
            if (PlayerController.Instance.transform.position.y > transform.position.y)
            {
                // Passing true skips the hide sound.
                Hide(true);
            }
        }

        private IEnumerator SkipFrameThenCheck()
        {
            yield return new WaitForSeconds(1.5f);
            if (PlayerController.Instance.transform.position.y > transform.position.y) 
            {
                Hide(true);
            }
        }

        


        private void OnTriggerExit2D(Collider2D other)
        {
            // Only leaving the trigger is handled, so the side the player ends up on decides;
            // stepping in and back out on the same side keeps the current state.
            if (other.CompareTag("Player")) ShowOrHide(other.transform);
        }

        private void ShowOrHide(Transform player)
        {
            switch (leaveDirection)
            {
                case hideDirection.Up:
                    // Example with Up: wall at y = 2, player leaves at y = 3 while shown, so the
                    // wall hides; leaving later at y = 1 shows it again. Equal coordinates match
                    // neither branch.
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
                    if (!hidden && player.position.y < transform.position.y)
                    {
                        Hide();
                    }
                    else if (hidden && player.position.y > transform.position.y)
                    {
                        Show();
                    }
                    break;
                case hideDirection.Right:
                    if (!hidden && player.position.x > transform.position.x)
                    {
                        Hide();
                    }
                    else if (hidden && player.position.x < transform.position.x)
                    {
                        Show();
                    }
                    break;
                case hideDirection.Left:
                    if (!hidden && player.position.x < transform.position.x)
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

        /// <summary>
        /// There is no early return, so the animator trigger and the wall flags are applied even
        /// when the state already matches; quitly only suppresses the sound.
        /// </summary>
        private void Show(bool quitly = false)
        {            
            wallAnimator.SetTrigger("Show");
            if (!quitly)
            {
                RuntimeManager.PlayOneShot(showSoundER, Vector3.zero);
            }
            hidden = false;

            
            // wallableAreasInScene is only touched inside this check, so neither collection is
            // processed when wallsInScene is unassigned.
            if (wallsInScene != null)
            {
                foreach (Wall w in wallsInScene)
                {
                    w.isHidden = false;
                }

                //If the player holds a wallable item, show the wall components in this room as well
                if (PlayerHasWallableSelected())
                {
                    foreach (WallableArea wallable in wallableAreasInScene)
                    {
                        wallable.ShowWallables();
                        // Areas are shown whenever a wallable item is held, but FadeVisuals(true)
                        // runs only while the preview system reports isShowing.
                        if (SingletonFindableMonobehavior<WallablePreviewSystem>.Instance.isShowing == true)
                        {
                            wallable.FadeVisuals(true);
                        }
                    }
                }
            }
        }

        private void Hide(bool quitly = false)
        {
            wallAnimator.SetTrigger("Hide");
            if (!quitly)
            {
                RuntimeManager.PlayOneShot(hideSoundER, Vector3.zero);
            }
            hidden = true;
            
            if (wallsInScene != null)
            {
                foreach (Wall w in wallsInScene)
                {
                    w.isHidden = true;
                }

                // Hiding does not look at the selected item: every wallable area is hidden and
                // faded out.
                foreach (WallableArea wallable in wallableAreasInScene)
                {
                    wallable.HideWallables();
                    wallable.FadeVisuals(false);
                }
            }
        }

        /// <summary>
        /// False for an empty selection (null stack or null item); true when the item is a
        /// WallableItem, including subclasses.
        /// </summary>
        private bool PlayerHasWallableSelected()
        {
            ItemStack selected = PlayerController.Instance.InventoryHolder.GetSelectedItemStack();

            if (selected == null || selected.Item == null)
                return false;

            if (selected.Item is WallableItem)
                return true;

            return false;
        }
    }
}
