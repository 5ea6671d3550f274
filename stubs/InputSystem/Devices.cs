// Stand-in for the Input System package's devices (not available here): Keyboard, Mouse and Gamepad, fed by the
// start's input script through InputFeed.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    /// <summary>Stand-in only: the input script's press, release and tap reach the devices through here.</summary>
    public static class InputFeed
    {
        static readonly Dictionary<string, float> Values = new(StringComparer.OrdinalIgnoreCase);
        static readonly HashSet<string> PressedThisFrame = new(StringComparer.OrdinalIgnoreCase);
        static readonly HashSet<string> ReleasedThisFrame = new(StringComparer.OrdinalIgnoreCase);
        static readonly HashSet<string> PendingPress = new(StringComparer.OrdinalIgnoreCase);
        static readonly HashSet<string> PendingRelease = new(StringComparer.OrdinalIgnoreCase);

        /// <summary>Raised with the control path and its new value, when a frame takes in a press or release.</summary>
        public static event Action<string, float> Changed;

        static InputFeed()
        {
            EngineLoop.BeforeFrame += NextFrame;
        }

        /// <summary>Normalises "&lt;Gamepad&gt;/buttonSouth" and "Gamepad/buttonSouth" to "&lt;Gamepad&gt;/buttonSouth".</summary>
        public static string Normalize(string path)
        {
            path = path.Trim();
            if (!path.StartsWith("<"))
            {
                int slash = path.IndexOf('/');
                path = slash < 0 ? $"<{path}>" : $"<{path.Substring(0, slash)}>{path.Substring(slash)}";
            }
            return path;
        }

        public static void Press(string path)
        {
            path = Normalize(path);
            Connect(path);
            PendingPress.Add(path);
        }

        public static void Release(string path) => PendingRelease.Add(Normalize(path));

        static void Connect(string path)
        {
            if (path.StartsWith("<Gamepad>", StringComparison.OrdinalIgnoreCase) && Gamepad.current == null) Gamepad.current = new Gamepad();
        }

        static void NextFrame()
        {
            PressedThisFrame.Clear();
            ReleasedThisFrame.Clear();
            foreach (var p in PendingPress)
            {
                Values[p] = 1f;
                PressedThisFrame.Add(p);
                Changed?.Invoke(p, 1f);
            }
            foreach (var p in PendingRelease)
            {
                if (PendingPress.Contains(p)) continue;
                Values[p] = 0f;
                ReleasedThisFrame.Add(p);
                Changed?.Invoke(p, 0f);
            }
            PendingRelease.ExceptWith(PendingPress);
            PendingPress.Clear();
            if (ReleasedThisFrame.Count > 0) PendingRelease.ExceptWith(ReleasedThisFrame);
        }

        public static float Value(string path) => Values.TryGetValue(Normalize(path), out var v) ? v : 0f;
        public static bool IsPressed(string path) => Value(path) > 0.5f;
        public static bool WasPressedThisFrame(string path) => PressedThisFrame.Contains(Normalize(path));
        public static bool WasReleasedThisFrame(string path) => ReleasedThisFrame.Contains(Normalize(path));

        public static void Reset()
        {
            Values.Clear(); PressedThisFrame.Clear(); ReleasedThisFrame.Clear(); PendingPress.Clear(); PendingRelease.Clear();
            Gamepad.current = null;
        }
    }

    public class InputDevice
    {
        public string name => GetType().Name;
        public string displayName => name;
    }

    public class Gamepad : InputDevice
    {
        public static Gamepad current { get; internal set; }
        public float lowFrequencyMotor { get; private set; }
        public float highFrequencyMotor { get; private set; }

        /// <summary>Prints the motor speeds: the rumble a player would feel.</summary>
        public void SetMotorSpeeds(float lowFrequency, float highFrequency)
        {
            lowFrequencyMotor = lowFrequency;
            highFrequencyMotor = highFrequency;
            Console.WriteLine($"[gamepad] motors {lowFrequency:0.##} {highFrequency:0.##}");
        }

        public void ResetHaptics() => SetMotorSpeeds(0f, 0f);
        public void PauseHaptics() { }
        public void ResumeHaptics() { }
    }
}
