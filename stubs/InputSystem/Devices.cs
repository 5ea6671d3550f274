// Stand-in for the Input System package's devices and controls (not available here): Keyboard, Mouse and Gamepad,
// fed by the start's input script through InputFeed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.InputSystem.Controls;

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

        /// <summary>Raised once a frame after the per-frame state has advanced: the enabled actions are evaluated here.</summary>
        internal static event Action Advanced;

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
            Advanced?.Invoke();
        }

        public static float Value(string path) => Values.TryGetValue(Normalize(path), out var v) ? v : 0f;
        public static bool IsPressed(string path) => Value(path) > 0.5f;
        public static bool WasPressedThisFrame(string path) => PressedThisFrame.Contains(Normalize(path));
        public static bool WasReleasedThisFrame(string path) => ReleasedThisFrame.Contains(Normalize(path));

        static bool Under(string path, string prefix) => path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
        internal static bool AnyPressed(string prefix) => Values.Any(kv => kv.Value > 0.5f && Under(kv.Key, prefix));
        internal static bool AnyPressedThisFrame(string prefix) => PressedThisFrame.Any(p => Under(p, prefix));
        internal static bool AnyReleasedThisFrame(string prefix)
            => ReleasedThisFrame.Any(p => Under(p, prefix)) && !AnyPressed(prefix);

        public static void Reset()
        {
            Values.Clear(); PressedThisFrame.Clear(); ReleasedThisFrame.Clear(); PendingPress.Clear(); PendingRelease.Clear();
            Gamepad.current = null;
            InputActionUpdate.DisableAll();
        }
    }

    /// <summary>Reads a control path's value from the feed: buttons, sticks and other 2D controls, their axes, anyKey.</summary>
    internal static class ControlPaths
    {
        static readonly HashSet<string> Vector2Controls = new(StringComparer.OrdinalIgnoreCase)
            { "leftStick", "rightStick", "dpad", "position", "delta", "scroll" };

        static string Last(string path) => path.Substring(path.LastIndexOf('/') + 1);
        static bool IsAnyKey(string path) => path.Equals("<Keyboard>/anyKey", StringComparison.OrdinalIgnoreCase);

        internal static bool IsVector2(string path) => path.IndexOf('/') > 0 && Vector2Controls.Contains(Last(path));

        /// <summary>A 2D control: its x/y axes plus its pressed directions (a pressed direction counts 1 that way).</summary>
        internal static Vector2 ReadVector2(string path)
        {
            // No stick deadzone is applied. Unity processes gamepad sticks through a deadzone,
            // while here a stick value comes straight from the feed and is only scaled down to
            // length 1 when longer.
            path = InputFeed.Normalize(path);
            float V(string part) => InputFeed.Value(path + "/" + part);
            var v = new Vector2(V("x") + V("right") - V("left"), V("y") + V("up") - V("down"));
            string last = Last(path);
            bool circular = last.EndsWith("Stick", StringComparison.OrdinalIgnoreCase) || last.Equals("dpad", StringComparison.OrdinalIgnoreCase);
            return circular && v.sqrMagnitude > 1f ? v.normalized : v;
        }

        internal static float ReadFloat(string path)
        {
            path = InputFeed.Normalize(path);
            if (IsAnyKey(path)) return InputFeed.AnyPressed("<Keyboard>/") ? 1f : 0f;
            if (IsVector2(path)) return ReadVector2(path).magnitude;
            int slash = path.LastIndexOf('/');
            string last = Last(path), parent = slash > 0 ? path.Substring(0, slash) : path;
            if (IsVector2(parent))
            {
                if (last.Equals("x", StringComparison.OrdinalIgnoreCase)) return ReadVector2(parent).x;
                if (last.Equals("y", StringComparison.OrdinalIgnoreCase)) return ReadVector2(parent).y;
            }
            return InputFeed.Value(path);
        }

        /// <summary>The value a binding reads: a Vector2 for 2D controls, else a float.</summary>
        internal static object Read(string path, out float magnitude)
        {
            if (IsVector2(InputFeed.Normalize(path)))
            {
                var v = ReadVector2(path);
                magnitude = v.magnitude;
                return v;
            }
            float f = ReadFloat(path);
            magnitude = Math.Abs(f);
            return f;
        }

        internal static bool WasPressedThisFrame(string path)
            => IsAnyKey(InputFeed.Normalize(path)) ? InputFeed.AnyPressedThisFrame("<Keyboard>/") : InputFeed.WasPressedThisFrame(path);

        internal static bool WasReleasedThisFrame(string path)
            => IsAnyKey(InputFeed.Normalize(path)) ? InputFeed.AnyReleasedThisFrame("<Keyboard>/") : InputFeed.WasReleasedThisFrame(path);
    }

    public abstract class InputControl
    {
        protected InputControl(InputDevice device, string name)
        {
            this.device = device;
            this.name = name;
        }

        public string name { get; }
        public InputDevice device { get; }
        /// <summary>The control's binding path, e.g. "&lt;Gamepad&gt;/leftStick".</summary>
        public string path => $"<{device.layout}>/{name}";
        public override string ToString() => path;
    }

    public abstract class InputControl<TValue> : InputControl where TValue : struct
    {
        protected InputControl(InputDevice device, string name) : base(device, name) { }
        public abstract TValue ReadValue();
    }

    public class InputDevice
    {
        public string name => GetType().Name;
        public string displayName => name;
        public string layout => GetType().Name;
    }

    public class Keyboard : InputDevice
    {
        /// <summary>The keyboard is always there.</summary>
        public static Keyboard current { get; internal set; } = new Keyboard();

        /// <summary>
        /// Only anyKey is built. Unity's Keyboard also exposes a control for each key, which this
        /// stub lacks.
        /// </summary>
        public Keyboard() => anyKey = new ButtonControl(this, "anyKey");

        /// <summary>Pressed while any key is held; pressed this frame when any key went down this frame.</summary>
        public ButtonControl anyKey { get; }
    }

    public class Pointer : InputDevice
    {
        public Pointer()
        {
            position = new Vector2Control(this, "position");
            delta = new Vector2Control(this, "delta");
        }

        public Vector2Control position { get; }
        public Vector2Control delta { get; }
    }

    public class Mouse : Pointer
    {
        /// <summary>The mouse is always there.</summary>
        public static Mouse current { get; internal set; } = new Mouse();
    }

    public class Gamepad : InputDevice
    {
        /// <summary>
        /// Unity sets this from the connected devices. Here it stays null until a "&lt;Gamepad&gt;"
        /// path is first pressed through InputFeed, and InputFeed.Reset sets it back to null.
        /// </summary>
        public static Gamepad current { get; internal set; }
        public float lowFrequencyMotor { get; private set; }
        public float highFrequencyMotor { get; private set; }

        /// <summary>
        /// Only leftStick exists in this stub. Unity's Gamepad also has buttons, triggers, the
        /// right stick and the dpad.
        /// </summary>
        public Gamepad() => leftStick = new Vector2Control(this, "leftStick");

        public Vector2Control leftStick { get; }

        /// <summary>Prints the motor speeds: the rumble a player would feel.</summary>
        public void SetMotorSpeeds(float lowFrequency, float highFrequency)
        {
            lowFrequencyMotor = lowFrequency;
            highFrequencyMotor = highFrequency;
            Console.WriteLine($"[gamepad] motors {lowFrequency:0.##} {highFrequency:0.##}");
        }

        public void ResetHaptics() => SetMotorSpeeds(0f, 0f);
        /// <summary>
        /// Pause and resume do nothing in this stub, so the motors keep the last speeds set. In
        /// Unity, pausing stops the motors while keeping their speeds, and resuming restarts them.
        /// </summary>
        public void PauseHaptics() { }
        public void ResumeHaptics() { }
    }
}

namespace UnityEngine.InputSystem.Controls
{
    public class ButtonControl : InputControl<float>
    {
        public ButtonControl(InputDevice device, string name) : base(device, name) { }
        public override float ReadValue() => ControlPaths.ReadFloat(path);
        public bool isPressed => ReadValue() >= 0.5f;
        public bool wasPressedThisFrame => ControlPaths.WasPressedThisFrame(path);
        public bool wasReleasedThisFrame => ControlPaths.WasReleasedThisFrame(path);
    }

    /// <summary>A 2D control (stick, dpad, pointer position/delta/scroll): its x/y and pressed directions from the feed.</summary>
    public class Vector2Control : InputControl<Vector2>
    {
        public Vector2Control(InputDevice device, string name) : base(device, name) { }
        public override Vector2 ReadValue() => ControlPaths.ReadVector2(path);
    }
}
