// Stand-in for Unity Visual Scripting (not available here): flows that run units, graph references, script machines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Unity.VisualScripting
{
    /// <summary>One run through a graph: enters control inputs, follows the outputs they return and fetches values.</summary>
    public sealed class Flow : IDisposable
    {
        const int MaxDepth = 1000;
        readonly Dictionary<IUnitValuePort, object> _locals = new();
        int _depth;

        Flow(GraphReference reference) => stack = new GraphStack(reference);

        public GraphStack stack { get; }
        public bool isCoroutine { get; private set; }
        public bool isDisposed { get; private set; }
        public MonoBehaviour coroutineRunner => stack.component;

        /// <summary>A reference may be null (a flow outside any machine); it then cannot run as a coroutine.</summary>
        public static Flow New(GraphReference reference) => new Flow(reference);

        /// <summary>Leaves through the output: enters the connected input, then each output the units return, in turn.</summary>
        public void Invoke(ControlOutput output)
        {
            if (output == null) return;
            if (output.connection != null) Enter(output.connection);
            else output.action?.Invoke(this);
        }

        /// <summary>Stand-in only: enters a control input directly, as a connected output would.</summary>
        public void Enter(ControlInput input)
        {
            if (input == null) throw new ArgumentNullException(nameof(input));
            if (_depth >= MaxDepth) throw new InvalidOperationException($"Potential infinite loop in the flow at {input}.");
            _depth++;
            try { Invoke(input.action?.Invoke(this)); }
            finally { _depth--; }
        }

        public void Run(ControlOutput port)
        {
            Invoke(port);
            Dispose();
        }

        /// <summary>Runs the flow as a coroutine of the machine that holds the graph (at once up to its first wait, as Unity does).</summary>
        public void StartCoroutine(ControlOutput port, ICollection<Flow> toDispose = null)
        {
            isCoroutine = true;
            var runner = coroutineRunner;
            if (runner == null) throw new InvalidOperationException("A coroutine flow needs a graph reference to a machine to run on.");
            toDispose?.Add(this);
            runner.StartCoroutine(Coroutine(port, toDispose));
        }

        IEnumerator Coroutine(ControlOutput port, ICollection<Flow> toDispose)
        {
            try { Invoke(port); }
            finally { toDispose?.Remove(this); Dispose(); }
            yield break;
        }

        public object GetValue(ValueInput input)
        {
            if (_locals.TryGetValue(input, out var local)) return local;
            if (input.connection != null) return Convert(GetValue(input.connection), input.type);
            if (input.hasDefaultValue) return input.defaultValue;
            throw new MissingValuePortInputException(input.key);
        }

        public object GetValue(ValueInput input, Type type) => Convert(GetValue(input), type);
        public T GetValue<T>(ValueInput input) => (T)Convert(GetValue(input), typeof(T));

        public object GetValue(ValueOutput output)
        {
            if (_locals.TryGetValue(output, out var local)) return local;
            if (output.getValue == null) throw new InvalidOperationException($"The value of {output} was not assigned in this flow.");
            return output.getValue(this);
        }

        public T GetValue<T>(ValueOutput output) => (T)Convert(GetValue(output), typeof(T));

        /// <summary>Assigns a port's value for the rest of this flow.</summary>
        public void SetValue(IUnitValuePort port, object value) => _locals[port] = Convert(value, port.type);
        public bool IsLocal(IUnitValuePort port) => _locals.ContainsKey(port);

        public void Dispose()
        {
            _locals.Clear();
            isDisposed = true;
        }

        internal static bool CanConvert(Type from, Type to)
            => to.IsAssignableFrom(from) || from.IsAssignableFrom(to) || (IsNumeric(from) && IsNumeric(to));

        internal static object Convert(object value, Type type)
        {
            if (value == null) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            if (IsNumeric(value.GetType()) && IsNumeric(type))
                return type.IsEnum ? Enum.ToObject(type, value) : System.Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);
            if (type == typeof(string)) return value.ToString();
            throw new InvalidCastException($"Cannot convert {value.GetType().Name} to {type.Name}.");
        }

        static bool IsNumeric(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsEnum || (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr) && t != typeof(UIntPtr));
        }
    }

    /// <summary>What a graph reference points from: a machine on a GameObject.</summary>
    public interface IGraphRoot
    {
        FlowGraph graph { get; }
    }

    public abstract class GraphPointer
    {
        protected GraphPointer(IGraphRoot root) => this.root = root;
        public IGraphRoot root { get; }
        public FlowGraph graph => root?.graph;
        public MonoBehaviour component => root as MonoBehaviour;
        public GameObject gameObject => component != null ? component.gameObject : null;
        public bool isValid => root != null && !(root is UnityEngine.Object o && o == null);

        static readonly ConditionalWeakTable<IGraphRoot, Dictionary<IGraphElementWithData, IGraphElementData>> _elementData = new();

        /// <summary>The element's data for the machine this points from, made by the element on first use.</summary>
        public T GetElementData<T>(IGraphElementWithData element) where T : IGraphElementData
        {
            var all = _elementData.GetOrCreateValue(root);
            if (!all.TryGetValue(element, out var data)) all[element] = data = element.CreateData();
            return (T)data;
        }
    }

    /// <summary>A graph element that keeps apart data for each machine that runs its graph.</summary>
    public interface IGraphElementWithData
    {
        IGraphElementData CreateData();
    }

    public interface IGraphElementData { }

    public sealed class GraphReference : GraphPointer
    {
        GraphReference(IGraphRoot root) : base(root) { }

        public static GraphReference New(IGraphRoot root, bool ensureValid)
        {
            if (ensureValid && root == null) throw new ArgumentNullException(nameof(root));
            return new GraphReference(root);
        }
    }

    /// <summary>Where a flow runs; AsReference gives the reference it came from, to start later flows in the same place.</summary>
    public sealed class GraphStack : GraphPointer
    {
        readonly GraphReference _reference;
        internal GraphStack(GraphReference reference) : base(reference?.root) => _reference = reference;
        public GraphReference AsReference() => _reference;
        public GraphReference ToReference() => _reference;
    }

    /// <summary>A graph of units. Add defines the unit; connect ports with their ConnectToValid methods.</summary>
    public sealed class FlowGraph
    {
        readonly List<Unit> _units = new();
        public IReadOnlyList<Unit> units => _units;

        public T Add<T>(T unit) where T : Unit
        {
            if (unit.graph != null && unit.graph != this) throw new InvalidOperationException($"{unit} is already in another graph.");
            if (!_units.Contains(unit)) _units.Add(unit);
            unit.graph = this;
            unit.EnsureDefined();
            return unit;
        }

        public void Remove(Unit unit)
        {
            if (_units.Remove(unit)) unit.graph = null;
        }
    }

    /// <summary>The component that runs a flow graph: its Start, OnEnable and OnDisable units fire with it.</summary>
    public class ScriptMachine : MonoBehaviour, IGraphRoot
    {
        GraphReference _reference;
        public FlowGraph graph { get; set; } = new FlowGraph();
        public GraphReference reference => _reference ??= GraphReference.New(this, true);

        void Start() => TriggerAll<Start>();
        void OnEnable() => TriggerAll<OnEnable>();
        void OnDisable() => TriggerAll<OnDisable>();

        void TriggerAll<T>() where T : MachineEventUnit<EmptyEventArgs>
        {
            foreach (var unit in graph.units.OfType<T>().ToArray()) unit.Trigger(reference, default);
        }
    }

    public struct EmptyEventArgs { }

    /// <summary>A unit that starts flows through its trigger output when its event happens.</summary>
    public abstract class EventUnit<TArgs> : Unit
    {
        public bool coroutine { get; set; }

        [DoNotSerialize]
        public ControlOutput trigger { get; private set; }

        protected override void Definition() => trigger = ControlOutput(nameof(trigger));

        protected virtual void AssignArguments(Flow flow, TArgs args) { }

        public void Trigger(GraphReference reference, TArgs args)
        {
            var flow = Flow.New(reference);
            AssignArguments(flow, args);
            if (coroutine) flow.StartCoroutine(trigger);
            else flow.Run(trigger);
        }
    }

    public abstract class MachineEventUnit<TArgs> : EventUnit<TArgs> { }

    [UnitTitle("On Start")]
    [UnitCategory("Events/Lifecycle")]
    public sealed class Start : MachineEventUnit<EmptyEventArgs> { }

    [UnitTitle("On Enable")]
    [UnitCategory("Events/Lifecycle")]
    public sealed class OnEnable : MachineEventUnit<EmptyEventArgs> { }

    [UnitTitle("On Disable")]
    [UnitCategory("Events/Lifecycle")]
    public sealed class OnDisable : MachineEventUnit<EmptyEventArgs> { }
}
