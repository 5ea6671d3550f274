using System;
using System.Collections;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using SeldeZa.Vibration;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Quatabex.Core
{
    /// <summary>
    /// Tracks which input device the player uses (keyboard and mouse, or which kind of gamepad) from the controls
    /// actually used, tells the listeners when it changes, and rumbles the gamepad.
    /// </summary>
    public class GamepadManager : SingletonFindableMonobehavior<GamepadManager>
    {
        /// <summary>
        /// The active device. Keyboard and mouse is None; Keyboard and PC are other names of it.
        /// </summary>
        public enum GamepadType
        {
            None = 0,
            Keyboard = None,
            PC = None,
            Xbox = 1,
            Playstation = 2,
            Switch = 3
        }

        /// <summary>Gameplay input is ignored while false (e.g. while the journal is open).</summary>
        public static bool InputEnabled { get; set; } = true;

        // Static so that the device survives scene changes, as the player's hands do.
        private static GamepadType _curType = GamepadType.Keyboard;

        [Header("Settings")]
        [Tooltip("Glyph style used for gamepads whose kind cannot be told from their layout.")]
        [SerializeField] private GamepadType defaultGamepadType = GamepadType.Xbox;
        [SerializeField] private bool vibrationEnabled = true;
        [SerializeField] [Range(0f, 1f)] private float vibrationStrength = 1f;
        [Tooltip("Motor speed for each vibration intensity (0 = low ... 3 = very high).")]
        [SerializeField] private float[] intensityMotorSpeeds = { 0.25f, 0.5f, 0.75f, 1f };
        [Tooltip("Stick and trigger values below this do not count as using the gamepad.")]
        [SerializeField] private float deadZone = 0.2f;

        [Header("Game Events")]
        [SerializeField] private GamepadGameEvent gamepadChangedEvent;

        private Coroutine _vibrationRoutine;

        public GamepadType CurType => _curType;
        public bool IsGamepad => _curType != GamepadType.Keyboard;

        protected override void Awake()
        {
            base.Awake();
            // Without a connected gamepad the player can only be on keyboard and mouse.
            if (Gamepad.current == null)
            {
                _curType = GamepadType.Keyboard;
            }
        }

        private void OnEnable()
        {
            InputFeed.Changed += OnControlChanged;
        }

        private void OnDisable()
        {
            InputFeed.Changed -= OnControlChanged;
        }

        private void OnControlChanged(string controlPath, float value)
        {
            if (Mathf.Abs(value) < deadZone)
                return;

            SetType(DeviceTypeOf(controlPath));
        }

        /// <summary>Switches the active device, raising the change event when it differs.</summary>
        public void SetType(GamepadType type)
        {
            if (type == _curType)
                return;

            _curType = type;
            Debug.Log($"[GamepadManager]: Active input device is now {DeviceName(type)}.");
            if (gamepadChangedEvent)
            {
                gamepadChangedEvent.Raise(type);
            }
        }

        /// <summary>
        /// Rumbles the gamepad when one is in use: intensity 0 (low) to 3 (very high) for the duration in seconds,
        /// twice with a pause between when isDouble.
        /// </summary>
        public void Vibrate(int intensity, float duration, bool isDouble = false)
        {
            if (!vibrationEnabled || !IsGamepad || vibrationStrength <= 0f)
                return;

            if (ControllerVibration.instance)
            {
                ControllerVibration.instance.VibratePad(intensity, duration, isDouble, vibrationStrength);
                return;
            }

            Gamepad pad = Gamepad.current;
            if (pad == null || !isActiveAndEnabled)
                return;

            if (_vibrationRoutine != null)
            {
                StopCoroutine(_vibrationRoutine);
            }
            _vibrationRoutine = StartCoroutine(VibrateRoutine(pad, MotorSpeed(intensity), duration * vibrationStrength, isDouble));
        }

        private IEnumerator VibrateRoutine(Gamepad pad, float speed, float duration, bool isDouble)
        {
            pad.SetMotorSpeeds(speed, speed);
            yield return new WaitForSecondsRealtime(duration);
            if (isDouble)
            {
                pad.SetMotorSpeeds(0f, 0f);
                yield return new WaitForSecondsRealtime(duration);
                pad.SetMotorSpeeds(speed, speed);
                yield return new WaitForSecondsRealtime(duration);
            }
            pad.SetMotorSpeeds(0f, 0f);
            _vibrationRoutine = null;
        }

        private float MotorSpeed(int intensity)
        {
            if (intensityMotorSpeeds == null || intensityMotorSpeeds.Length == 0)
                return vibrationStrength;
            int index = Mathf.Clamp(intensity, 0, intensityMotorSpeeds.Length - 1);
            return Mathf.Clamp01(intensityMotorSpeeds[index] * vibrationStrength);
        }

        /// <summary>The device kind of a control path such as "&lt;Gamepad&gt;/buttonSouth" or "&lt;Keyboard&gt;/e".</summary>
        private GamepadType DeviceTypeOf(string controlPath)
        {
            string device = controlPath;
            int close = controlPath.IndexOf('>');
            if (controlPath.StartsWith("<") && close > 0)
                device = controlPath.Substring(1, close - 1);
            else if (controlPath.IndexOf('/') > 0)
                device = controlPath.Substring(0, controlPath.IndexOf('/'));

            if (Has(device, "Keyboard") || Has(device, "Mouse") || Has(device, "Pointer") || Has(device, "Pen") ||
                Has(device, "Touch"))
                return GamepadType.Keyboard;
            if (Has(device, "DualShock") || Has(device, "DualSense") || Has(device, "PlayStation") || Has(device, "PS4") ||
                Has(device, "PS5"))
                return GamepadType.Playstation;
            if (Has(device, "Switch") || Has(device, "NPad") || Has(device, "Joycon"))
                return GamepadType.Switch;
            if (Has(device, "XInput") || Has(device, "Xbox"))
                return GamepadType.Xbox;
            return defaultGamepadType == GamepadType.Keyboard ? GamepadType.Xbox : defaultGamepadType;
        }

        private static bool Has(string text, string part) => text.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;

        private static string DeviceName(GamepadType type)
        {
            switch (type)
            {
                case GamepadType.Xbox: return "Xbox gamepad";
                case GamepadType.Playstation: return "PlayStation gamepad";
                case GamepadType.Switch: return "Switch gamepad";
                default: return "keyboard and mouse";
            }
        }
    }
}
