// Stand-in for the Input System package's actions (not available here): assets read from .inputactions JSON, maps,
// actions with started/performed/canceled, bindings and 2DVector composites, evaluated each frame from the devices.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    public enum InputActionType { Value, Button, PassThrough }
    public enum InputActionPhase { Disabled, Waiting, Started, Performed, Canceled }

    public interface IInputActionCollection : IEnumerable<InputAction>
    {
        InputBinding? bindingMask { get; set; }
        ReadOnlyArray<InputDevice>? devices { get; set; }
        ReadOnlyArray<InputControlScheme> controlSchemes { get; }
        bool Contains(InputAction action);
        void Enable();
        void Disable();
    }

    public interface IInputActionCollection2 : IInputActionCollection
    {
        IEnumerable<InputBinding> bindings { get; }
        InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false);
        int FindBinding(InputBinding mask, out InputAction action);
    }

    public struct InputBinding
    {
        public string name { get; set; }
        public string id { get; set; }
        public string path { get; set; }
        public string interactions { get; set; }
        public string processors { get; set; }
        public string groups { get; set; }
        public string action { get; set; }
        public bool isComposite { get; set; }
        public bool isPartOfComposite { get; set; }
        /// <summary>
        /// Only the path is returned. This stub has no binding overrides, whereas Unity's
        /// effectivePath gives the override path when one is set.
        /// </summary>
        public string effectivePath => path;

        /// <summary>As a mask: every field it sets must match (groups: any one of the ';'-separated groups).</summary>
        internal bool Matches(InputBinding b)
        {
            static bool Eq(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
            if (path != null && !Eq(path, b.path)) return false;
            if (action != null && !Eq(action, b.action)) return false;
            if (name != null && !Eq(name, b.name)) return false;
            if (id != null && !Eq(id, b.id)) return false;
            if (groups != null)
            {
                var theirs = (b.groups ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries);
                if (!groups.Split(';', StringSplitOptions.RemoveEmptyEntries).Any(g => theirs.Any(t => Eq(g, t)))) return false;
            }
            return true;
        }

        public override string ToString() => $"{action}:{path}";
    }

    public struct InputControlScheme
    {
        public InputControlScheme(string name, string bindingGroup = null)
        {
            this.name = name;
            this.bindingGroup = bindingGroup ?? name;
        }

        public string name { get; }
        public string bindingGroup { get; }
    }

    public sealed class InputAction
    {
        readonly List<InputBinding> _bindings = new();
        object _value;
        bool _pressed;
        int _pressedFrame = -1, _releasedFrame = -1, _performedFrame = -1;

        public InputAction(string name = null, InputActionType type = InputActionType.Value, string expectedControlType = null)
        {
            this.name = name;
            this.type = type;
            this.expectedControlType = expectedControlType;
        }

        public string name { get; }
        public Guid id { get; internal set; } = Guid.NewGuid();
        public InputActionType type { get; }
        public string expectedControlType { get; }
        public InputActionMap actionMap { get; internal set; }
        public ReadOnlyArray<InputBinding> bindings => _bindings.ToArray();
        public InputActionPhase phase { get; private set; } = InputActionPhase.Disabled;
        public bool enabled => phase != InputActionPhase.Disabled;

        public event Action<CallbackContext> started;
        public event Action<CallbackContext> performed;
        public event Action<CallbackContext> canceled;

        internal void AddBinding(InputBinding binding) => _bindings.Add(binding);

        public void Enable()
        {
            if (enabled) return;
            phase = InputActionPhase.Waiting;
            _value = null;
            // Buttons have no initial state check: a control held at enable does not press them.
            _pressed = type != InputActionType.Value && Evaluate(out _, out _) >= 0.5f;
            InputActionUpdate.Enabled.Add(this);
        }

        public void Disable()
        {
            if (!enabled) return;
            InputActionUpdate.Enabled.Remove(this);
            _value = null;
            _pressed = false;
            if (phase == InputActionPhase.Started || phase == InputActionPhase.Performed) Raise(InputActionPhase.Canceled);
            phase = InputActionPhase.Disabled;
        }

        public TValue ReadValue<TValue>() where TValue : struct => Convert<TValue>(enabled ? _value : null);
        public bool IsPressed() => enabled && _pressed;
        public bool WasPressedThisFrame() => enabled && _pressedFrame == Time.frameCount;
        public bool WasReleasedThisFrame() => enabled && _releasedFrame == Time.frameCount;
        public bool WasPerformedThisFrame() => enabled && _performedFrame == Time.frameCount;
        public bool triggered => WasPerformedThisFrame();

        internal TValue Convert<TValue>(object value) where TValue : struct
        {
            if (value == null) return default;
            if (value is TValue v) return v;
            throw new InvalidOperationException(
                $"Cannot read value of type '{typeof(TValue).Name}' from action '{this}' (its control gives '{value.GetType().Name}')");
        }

        bool Active(InputBinding b)
        {
            var asset = actionMap?.asset;
            if (asset == null) return true;
            if (asset.bindingMask is InputBinding mask && !mask.Matches(b)) return false;
            // Device filtering compares the binding path's leading "<layout>" with each device's
            // own type name. So "<Pointer>/position" stays inactive when devices holds a Mouse,
            // whereas Unity also matches a binding against devices whose layouts derive from the
            // named one.
            return asset.devices is not ReadOnlyArray<InputDevice> devices
                   || devices.Any(d => (b.path ?? "").StartsWith($"<{d.layout}>", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The bindings' values; the control with the largest magnitude wins. Returns that magnitude.</summary>
        float Evaluate(out object value, out string control)
        {
            value = null;
            control = null;
            float best = 0f;
            for (int i = 0; i < _bindings.Count; i++)
            {
                var b = _bindings[i];
                object v;
                float m;
                if (b.isComposite)
                {
                    int first = i + 1;
                    while (i + 1 < _bindings.Count && _bindings[i + 1].isPartOfComposite) i++;
                    v = Composite(b.path, _bindings.Skip(first).Take(i + 1 - first).Where(Active), out m);
                }
                else if (b.isPartOfComposite || string.IsNullOrEmpty(b.path) || !Active(b)) continue;
                else v = ControlPaths.Read(b.path, out m);
                // The largest magnitude wins here for every action type. Unity disambiguates this
                // way only for Value actions; a PassThrough action there reports each bound
                // control's changes rather than only the strongest.
                if (m > best)
                {
                    best = m;
                    value = v;
                    control = b.isComposite ? b.name : b.path;
                }
            }
            return best;
        }

        /// <summary>2DVector (or Dpad): up/down/left/right parts; mode 0 digital normalised (default), 1 digital, 2 analog.</summary>
        static object Composite(string path, IEnumerable<InputBinding> parts, out float magnitude)
        {
            magnitude = 0f;
            string kind = path ?? "";
            int paren = kind.IndexOf('(');
            string args = paren < 0 ? "" : kind.Substring(paren + 1).TrimEnd(')');
            if (paren >= 0) kind = kind.Substring(0, paren);
            // Only 2DVector and Dpad composites are read. Any other kind, such as 1DAxis or
            // ButtonWithOneModifier, yields null with magnitude 0 in this stub, while Unity
            // evaluates those kinds too.
            if (!kind.Equals("2DVector", StringComparison.OrdinalIgnoreCase) && !kind.Equals("Dpad", StringComparison.OrdinalIgnoreCase))
                return null;
            int mode = 0;
            foreach (var arg in args.Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = arg.Split('=');
                if (kv.Length == 2 && kv[0].Trim() == "mode") int.TryParse(kv[1].Trim(), out mode);
            }
            float up = 0, down = 0, left = 0, right = 0;
            foreach (var p in parts)
            {
                float f = ControlPaths.ReadFloat(p.path);
                if (mode != 2) f = f >= 0.5f ? 1f : 0f;
                switch ((p.name ?? "").ToLowerInvariant())
                {
                    case "up": up = Math.Max(up, f); break;
                    case "down": down = Math.Max(down, f); break;
                    case "left": left = Math.Max(left, f); break;
                    case "right": right = Math.Max(right, f); break;
                }
            }
            var v = new Vector2(right - left, up - down);
            if (mode == 0 && v.sqrMagnitude > 0f) v = v.normalized;
            magnitude = v.magnitude;
            return v;
        }

        static bool Same(object a, object b)
            => a is Vector2 va && b is Vector2 vb ? va == vb : a is float fa && b is float fb ? Math.Abs(fa - fb) < 1e-5f : Equals(a, b);

        /// <summary>One frame's evaluation: the phase changes and their callbacks.</summary>
        internal void Update()
        {
            int frame = Time.frameCount;
            object last = _value;
            float m = Evaluate(out var value, out _);
            bool pressed = m >= 0.5f;
            _value = m > 0f ? value : null;
            if (pressed && !_pressed) _pressedFrame = frame;
            if (!pressed && _pressed) _releasedFrame = frame;
            bool wasPressed = _pressed;
            _pressed = pressed;
            switch (type)
            {
                case InputActionType.Button:
                    // A Button starts and performs in the same frame once its magnitude reaches
                    // 0.5. Unity starts a Button as soon as its control is actuated and performs
                    // it at the press point, so a half-pressed analog trigger starts the action
                    // there but not here.
                    if (pressed && !wasPressed)
                    {
                        Raise(InputActionPhase.Started);
                        if (!enabled) return;
                        _performedFrame = frame;
                        Raise(InputActionPhase.Performed);
                    }
                    else if (!pressed && wasPressed && (phase == InputActionPhase.Started || phase == InputActionPhase.Performed))
                        Cancel();
                    break;
                case InputActionType.Value:
                    if (m > 0f)
                    {
                        if (phase == InputActionPhase.Waiting) Raise(InputActionPhase.Started);
                        if (!enabled || Same(last, _value)) return;
                        _performedFrame = frame;
                        Raise(InputActionPhase.Performed);
                    }
                    else if (phase == InputActionPhase.Started || phase == InputActionPhase.Performed)
                        Cancel();
                    break;
                case InputActionType.PassThrough:
                    if (Same(last, _value)) return;
                    _performedFrame = frame;
                    Raise(InputActionPhase.Performed);
                    break;
            }
        }

        void Cancel()
        {
            Raise(InputActionPhase.Canceled);
            if (phase == InputActionPhase.Canceled) phase = InputActionPhase.Waiting;
        }

        void Raise(InputActionPhase newPhase)
        {
            phase = newPhase;
            var handlers = newPhase switch
            {
                InputActionPhase.Started => started,
                InputActionPhase.Performed => performed,
                _ => canceled,
            };
            if (handlers == null) return;
            var context = new CallbackContext(this, newPhase, _value);
            foreach (Action<CallbackContext> handler in handlers.GetInvocationList())
            {
                try { handler(context); }
                catch (Exception ex) { Debug.LogException(ex); }
            }
        }

        public override string ToString() => actionMap != null ? $"{actionMap.name}/{name}" : name;

        public readonly struct CallbackContext
        {
            readonly object _value;

            internal CallbackContext(InputAction action, InputActionPhase phase, object value)
            {
                this.action = action;
                this.phase = phase;
                _value = value;
            }

            public InputAction action { get; }
            public InputActionPhase phase { get; }
            public bool started => phase == InputActionPhase.Started;
            public bool performed => phase == InputActionPhase.Performed;
            public bool canceled => phase == InputActionPhase.Canceled;
            public TValue ReadValue<TValue>() where TValue : struct => action == null ? default : action.Convert<TValue>(_value);
            public bool ReadValueAsButton() => _value switch { float f => f >= 0.5f, Vector2 v => v.magnitude >= 0.5f, _ => false };
            public override string ToString() => $"{action} {phase}";
        }
    }

    /// <summary>Evaluates the enabled actions once a frame, after the devices have taken in the frame's input.</summary>
    internal static class InputActionUpdate
    {
        internal static readonly List<InputAction> Enabled = new();

        static InputActionUpdate() => InputFeed.Advanced += UpdateAll;

        static void UpdateAll()
        {
            foreach (var action in Enabled.ToArray())
                if (action.enabled) action.Update();
        }

        internal static void DisableAll()
        {
            foreach (var action in Enabled.ToArray()) action.Disable();
        }
    }

    public sealed class InputActionMap
    {
        readonly List<InputAction> _actions = new();
        readonly List<InputBinding> _bindings = new();

        public InputActionMap(string name = null) => this.name = name;

        public string name { get; }
        public Guid id { get; internal set; } = Guid.NewGuid();
        public InputActionAsset asset { get; internal set; }
        public ReadOnlyArray<InputAction> actions => _actions.ToArray();
        public ReadOnlyArray<InputBinding> bindings => _bindings.ToArray();
        public bool enabled => _actions.Any(a => a.enabled);

        internal InputAction AddAction(string name, InputActionType type, string expectedControlType, Guid? id)
        {
            var action = new InputAction(name, type, expectedControlType) { actionMap = this };
            if (id != null) action.id = id.Value;
            _actions.Add(action);
            return action;
        }

        internal void AddBinding(InputBinding binding, InputAction action)
        {
            _bindings.Add(binding);
            action?.AddBinding(binding);
        }

        public void Enable()
        {
            foreach (var a in _actions) a.Enable();
        }

        public void Disable()
        {
            foreach (var a in _actions) a.Disable();
        }

        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false)
        {
            var found = _actions.FirstOrDefault(a => InputActionAsset.IsNameOrId(actionNameOrId, a.name, a.id));
            if (found == null && throwIfNotFound)
                throw new ArgumentException($"No action '{actionNameOrId}' in action map '{name}'", nameof(actionNameOrId));
            return found;
        }

        public override string ToString() => asset != null ? $"{asset.name}:{name}" : name;
    }

    public class InputActionAsset : ScriptableObject, IInputActionCollection2
    {
        readonly List<InputActionMap> _maps = new();
        readonly List<InputControlScheme> _schemes = new();

        public ReadOnlyArray<InputActionMap> actionMaps => _maps.ToArray();
        public ReadOnlyArray<InputControlScheme> controlSchemes => _schemes.ToArray();
        public InputBinding? bindingMask { get; set; }
        public ReadOnlyArray<InputDevice>? devices { get; set; }
        public IEnumerable<InputBinding> bindings => _maps.SelectMany(m => m.bindings);
        public bool enabled => _maps.Any(m => m.enabled);

        internal static bool IsNameOrId(string key, string name, Guid id)
        {
            if (string.Equals(key, name, StringComparison.OrdinalIgnoreCase)) return true;
            return Guid.TryParse(key.Trim('{', '}'), out var g) && g == id;
        }

        /// <summary>Reads Unity's .inputactions JSON: name, maps (actions, bindings with composites) and control schemes.</summary>
        public static InputActionAsset FromJson(string json)
        {
            var data = JsonConvert.DeserializeObject<AssetJson>(json) ?? throw new ArgumentException("Empty input actions JSON", nameof(json));
            var asset = CreateInstance<InputActionAsset>();
            asset.name = data.name ?? "";
            foreach (var m in data.maps ?? new List<MapJson>())
            {
                var map = new InputActionMap(m.name) { asset = asset };
                if (Guid.TryParse(m.id, out var mapId)) map.id = mapId;
                foreach (var a in m.actions ?? new List<ActionJson>())
                {
                    var type = Enum.TryParse<InputActionType>(a.type, true, out var t) ? t : InputActionType.Value;
                    map.AddAction(a.name, type, a.expectedControlType, Guid.TryParse(a.id, out var id) ? id : null);
                }
                foreach (var b in m.bindings ?? new List<BindingJson>())
                {
                    // Interactions and processors are copied into the binding but never applied
                    // when the action is evaluated, unlike Unity, which runs them. The action
                    // entries' processors and interactions are dropped, and control schemes keep
                    // only a name and binding group, without device requirements.
                    var binding = new InputBinding
                    {
                        name = b.name ?? "", id = b.id, path = b.path ?? "", interactions = b.interactions ?? "",
                        processors = b.processors ?? "", groups = b.groups ?? "", action = b.action ?? "",
                        isComposite = b.isComposite, isPartOfComposite = b.isPartOfComposite,
                    };
                    map.AddBinding(binding, map.FindAction(binding.action));
                }
                asset._maps.Add(map);
            }
            foreach (var s in data.controlSchemes ?? new List<SchemeJson>())
                asset._schemes.Add(new InputControlScheme(s.name, s.bindingGroup));
            return asset;
        }

        public InputActionMap FindActionMap(string nameOrId, bool throwIfNotFound = false)
        {
            var found = _maps.FirstOrDefault(m => IsNameOrId(nameOrId, m.name, m.id));
            if (found == null && throwIfNotFound)
                throw new ArgumentException($"Cannot find action map '{nameOrId}' in '{name}'", nameof(nameOrId));
            return found;
        }

        /// <summary>"Map/Action", an action name (first map that has it) or an action id.</summary>
        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false)
        {
            InputAction found = null;
            int slash = actionNameOrId?.IndexOf('/') ?? -1;
            if (slash > 0)
                found = FindActionMap(actionNameOrId.Substring(0, slash))?.FindAction(actionNameOrId.Substring(slash + 1));
            else if (actionNameOrId != null)
                found = _maps.Select(m => m.FindAction(actionNameOrId)).FirstOrDefault(a => a != null);
            if (found == null && throwIfNotFound)
                throw new ArgumentException($"No action '{actionNameOrId}' in '{name}'", nameof(actionNameOrId));
            return found;
        }

        public int FindBinding(InputBinding mask, out InputAction action)
        {
            foreach (var a in this)
            {
                var list = a.bindings;
                for (int i = 0; i < list.Count; i++)
                    if (mask.Matches(list[i])) { action = a; return i; }
            }
            action = null;
            return -1;
        }

        public bool Contains(InputAction action) => action != null && action.actionMap?.asset == this;
        public IEnumerator<InputAction> GetEnumerator() => _maps.SelectMany(m => m.actions).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Enable()
        {
            foreach (var m in _maps) m.Enable();
        }

        public void Disable()
        {
            foreach (var m in _maps) m.Disable();
        }

        void OnDestroy() => Disable();

        class AssetJson { public string name; public List<MapJson> maps; public List<SchemeJson> controlSchemes; }
        class MapJson { public string name, id; public List<ActionJson> actions; public List<BindingJson> bindings; }
        class ActionJson { public string name, type, id, expectedControlType, processors, interactions; }
        class SchemeJson { public string name, bindingGroup; }
        class BindingJson
        {
            public string name, id, path, interactions, processors, groups, action;
            public bool isComposite, isPartOfComposite;
        }
    }

    public class InputActionReference : ScriptableObject
    {
        InputAction _action;

        public InputAction action => _action;
        public InputAction ToInputAction() => _action;

        /// <summary>A reference to the action, named "Map/Action" as the package names its reference assets.</summary>
        public static InputActionReference Create(InputAction action)
        {
            var reference = CreateInstance<InputActionReference>();
            reference._action = action;
            reference.name = action?.ToString() ?? "";
            return reference;
        }

        public static implicit operator InputAction(InputActionReference reference) => reference?.action;
    }
}

namespace UnityEngine.InputSystem.Utilities
{
    public struct ReadOnlyArray<TValue> : IReadOnlyList<TValue>
    {
        readonly TValue[] _array;

        public ReadOnlyArray(TValue[] array) => _array = array;

        public int Count => _array?.Length ?? 0;
        public TValue this[int index] => _array != null ? _array[index] : throw new ArgumentOutOfRangeException(nameof(index));
        public TValue[] ToArray() => _array == null ? Array.Empty<TValue>() : (TValue[])_array.Clone();
        public IEnumerator<TValue> GetEnumerator() => ((IEnumerable<TValue>)(_array ?? Array.Empty<TValue>())).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public static implicit operator ReadOnlyArray<TValue>(TValue[] array) => new(array);
    }
}
