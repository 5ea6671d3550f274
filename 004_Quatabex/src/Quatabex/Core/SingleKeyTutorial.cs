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
        }

        private void OnDisable()
        {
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

            if (key.pressed)
            {
                CompleteTutorial();
            }
        }

        public override void CompleteTutorial()
        {
            isCompleted = true;
            tutorialCompleted.Invoke();
            if (!disableKeyQuietly)
                key.DisableKey();
            else
                key.DisableKeyQuiet();
        }

        private void OnGamepadChanged(GamepadManager.GamepadType gamepadType)
        {
            if (isStarted || isCompleted)
            {
                return;
            }

            key.DisableKeyQuiet();
            gamepadKey.DisableKeyQuiet();
        }

        private void SwitchKey()
        {
            if (SingletonFindableMonobehavior<GamepadManager>.Instance.CurType == GamepadManager.GamepadType.PC)
            {
                key.EnableKey(false);
                return;
            }
            key.DisableKeyQuiet();
        }
    }
}
