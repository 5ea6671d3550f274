/*
 * Completes a linked tutorial when the player enters this 2D trigger. It destroys itself at start
 * unless the cutscene manager's intro flag is set.
 */
using UnityEngine;
using Quatabex.Utility;

namespace Quatabex.Core
{
    public class TutorialEndTrigger : MonoBehaviour
    {
        [SerializeField] Tutorial tutorial;
        private void Start()
        {
            // Removes the whole GameObject, trigger included, so outside the intro no collision
            // can reach the tutorial.
            if (!SingletonFindableMonobehavior<CutsceneManager>.Instance.intro) Destroy(this.gameObject);
        }

        private void OnTriggerEnter2D(Collider2D other)
        {
            if (!tutorial) return;
            // Needs the Player tag and a started, unfinished tutorial; other entries are ignored.
            if (other.gameObject.CompareTag("Player") && tutorial.isStarted && !tutorial.isCompleted)
            {
                tutorial.CompleteTutorial();
            }
        }
    }
}
