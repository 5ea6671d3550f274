/*
 * Shows one key prompt for keyboard or gamepad and completes as soon as either prompt reports it
 * was pressed. The visible prompt follows the current device type when the tutorial starts and
 * again on every gamepad-changed event while it runs. Completion hides both prompts, quietly or
 * not depending on disableKeyQuietly.
 */
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Quatabex.Core
{
    public class SingleKeyTutorial : Tutorial
    {
        [SerializeField] private TutorialKey key;
        [SerializeField] private TutorialKey gamepadKey;
        [SerializeField] private bool disableKeyQuietly = false;
        [SerializeField] private GamepadGameEvent gamepadChangedEvent;

        private void OnEnable()
        {
            if (gamepadChangedEvent != null)
                gamepadChangedEvent.AddListener(OnGamepadChanged);
        }

        private void OnDisable()
        {
            if (gamepadChangedEvent != null)
                gamepadChangedEvent.RemoveListener(OnGamepadChanged);
        }

        public override void StartTutorial()
        {
            if (isStarted || isCompleted)
            {
                return;
            }

            this.isStarted = true;
            SwitchKey();
        }

        private void Update()
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            // Polled every frame, so a press counts whichever of the two prompts is showing.
            if (key.pressed || gamepadKey.pressed)
            {
                CompleteTutorial();
            }
        }

        /// <summary>
        /// No guard against repeat calls; Update stops calling it once isCompleted is set.
        /// </summary>
        public override void CompleteTutorial()
        {
            isCompleted = true;
            tutorialCompleted.Invoke();
            if (!disableKeyQuietly)
            {
                key.DisableKey();
                gamepadKey.DisableKey();
            }
            else
            {
                key.DisableKeyQuiet();
                gamepadKey.DisableKeyQuiet();
            }
        }

        private void OnGamepadChanged(GamepadManager.GamepadType gamepadType)
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            SwitchKey();
        }

        /// <summary>
        /// Always hides the other prompt quietly first, so only one is enabled at a time.
        /// </summary>
        private void SwitchKey()
        {
            if (SingletonFindableMonobehavior<GamepadManager>.Instance.CurType == GamepadManager.GamepadType.PC)
            {
                gamepadKey.DisableKeyQuiet();
                key.EnableKey(false);
                return;
            }
            key.DisableKeyQuiet();
            gamepadKey.EnableKey(false);
        }
    }
}
