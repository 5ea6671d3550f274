/*
 * Talking tutorial: starting it turns off the clock's reminder announcement. While it runs, the
 * prompt glyph shows while the player can move. It completes the first frame the glyph is showing
 * and movement is locked.
 */
using UnityEngine;
using Quatabex.Utility;

namespace Quatabex.Core
{
    public class TalkingTutorial : Tutorial
    {
        [SerializeField] private GamepadGlyph key;
        [SerializeField] private NPC graceNPC;

        public override void StartTutorial()
        {
            if (isStarted || isCompleted)
            {
                return;
            }

            isStarted = true;
            SingletonFindableMonobehavior<ClockBasedAnnouncements>.Instance.DisableForgotToOpenShop();
        }

        private void Update()
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            // This is needed due to race conditioning
            if (key.gameObject.activeSelf  && !PlayerController.Instance.canMove)
            {
                key.gameObject.SetActive(false);
                CompleteTutorial();
            }
            else if (!key.gameObject.activeSelf && PlayerController.Instance.canMove)
            {
                key.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// The isCompleted guard makes the second call harmless even though Update hides the glyph
        /// just before calling.
        /// </summary>
        public override void CompleteTutorial()
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            isCompleted = true;
            key.gameObject.SetActive(false);
            tutorialCompleted.Invoke();
        }
    }
}
