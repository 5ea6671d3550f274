/*
 * Follows the active input device. While enabled it listens on the gamepad-changed event, toggles
 * the keyboard-only and gamepad-only objects, and puts the matching icon into whichever Image or
 * SpriteRenderer sits on the same object.
 */
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.UI;

namespace Quatabex.Core
{
    /// <summary>
    /// A button prompt that shows the key or the gamepad button matching the device in use.
    /// </summary>
    public class GamepadGlyph : MonoBehaviour
    {
        [Header("Icons")]
        [SerializeField] private Sprite keyboardIcon;
        [SerializeField] private GamepadButtonStyle xboxStyle;
        [SerializeField] private GamepadButtonStyle playstationStyle;
        [SerializeField] private GamepadButtonStyle switchStyle;

        [Header("Optional objects shown for one kind of device")]
        [SerializeField] private GameObject keyboardObject;
        [SerializeField] private GameObject gamepadObject;

        [Header("Game Events")]
        [SerializeField] private GamepadGameEvent gamepadChangedEvent;

        private Image _image;
        private SpriteRenderer _spriteRenderer;

        /// <summary>
        /// The device last applied; it is set even when no icon changed.
        /// </summary>
        public GamepadManager.GamepadType ShownType { get; private set; } = GamepadManager.GamepadType.Keyboard;

        private void Awake()
        {
            _image = GetComponent<Image>();
            _spriteRenderer = GetComponent<SpriteRenderer>();
        }

        private void OnEnable()
        {
            if (gamepadChangedEvent)
                gamepadChangedEvent.AddListener(OnGamepadChanged);

            var manager = SingletonFindableMonobehavior<GamepadManager>.Instance;
            // Applies the current device right away, since changes raised while disabled were not
            // heard; without a GamepadManager it assumes keyboard.
            OnGamepadChanged(manager ? manager.CurType : GamepadManager.GamepadType.Keyboard);
        }

        private void OnDisable()
        {
            if (gamepadChangedEvent)
                gamepadChangedEvent.RemoveListener(OnGamepadChanged);
        }

        public void OnGamepadChanged(GamepadManager.GamepadType gamepadType)
        {
            ShownType = gamepadType;
            bool isKeyboard = gamepadType == GamepadManager.GamepadType.Keyboard;

            if (keyboardObject)
                keyboardObject.SetActive(isKeyboard);
            if (gamepadObject)
                gamepadObject.SetActive(!isKeyboard);

            Sprite icon = IconFor(gamepadType);
            // The objects are switched even when no icon is set; a missing icon leaves the
            // previous sprite in place.
            if (!icon)
                return;

            // Looks the components up again when neither has been found yet.
            if (!_image && !_spriteRenderer)
                Awake();
            if (_image)
                _image.sprite = icon;
            if (_spriteRenderer)
                _spriteRenderer.sprite = icon;
        }

        private Sprite IconFor(GamepadManager.GamepadType gamepadType)
        {
            GamepadButtonStyle style = null;
            switch (gamepadType)
            {
                case GamepadManager.GamepadType.Xbox:
                    style = xboxStyle;
                    break;
                case GamepadManager.GamepadType.Playstation:
                    style = playstationStyle;
                    break;
                case GamepadManager.GamepadType.Switch:
                    style = switchStyle;
                    break;
                // Keyboard shares its value with None and PC, so all three land here and get the
                // keyboard sprite directly; a gamepad whose style is unassigned gives null.
                default:
                    return keyboardIcon;
            }
            return style ? style.icon : null;
        }
    }
}
