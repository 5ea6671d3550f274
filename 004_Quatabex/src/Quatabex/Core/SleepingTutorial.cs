/*
 * Shows a highlighted sleep prompt only while the player can move, hiding both quietly when
 * movement is locked. Completion comes from outside through CompleteTutorial, which then hides
 * prompt and highlight for good.
 */
using UnityEngine;

namespace Quatabex.Core
{
    public class SleepingTutorial : Tutorial
    {
        [SerializeField] private TutorialKey key;
        [SerializeField] private GameObject highlight;

        public override void StartTutorial()
        {
            if (isStarted || isCompleted)
            {
                return;
            }

            this.isStarted = true;
        }

        private void Update()
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            // Both branches check the key's current state, so enabling or disabling happens once
            // per change of canMove and not every frame.
            if (key.isEnabled && !PlayerController.Instance.canMove)
            {
                highlight.SetActive(false);
                key.DisableKeyQuiet();
            }
            else if (!key.isEnabled && PlayerController.Instance.canMove)
            {
                highlight.SetActive(true);
                key.EnableKey(false);
            }
        }

        /// <summary>
        /// Ignored before start and after completion, so outside callers may call it freely.
        /// </summary>
        public override void CompleteTutorial()
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            this.isCompleted = true;
            key.DisableKey();
            highlight.SetActive(false);
            key.gameObject.SetActive(false);
            tutorialCompleted.Invoke();
        }
    }
}
