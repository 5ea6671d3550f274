// Stand-in for Unity Visual Scripting (not available here): units, their ports and connections, unit attributes.
using System;
using System.Collections.Generic;

namespace Unity.VisualScripting
{
    /// <summary>
    /// Units declare their ports in Definition through the protected factory methods, which set the
    /// port's owner and reject a second port with the same key in the same list. Define clears all
    /// port lists and relations first, so redefining builds new port objects. Connecting updates
    /// both ends: a control output keeps one input and adds itself to that input's incoming list,
    /// and a value input keeps one source and adds itself to that output's outgoing list.
    /// Disconnect undoes both ends. Value connections whose types cannot convert are refused, and
    /// default values are converted and kept on the owning unit by key.
    /// </summary>
    public interface IUnitPort
    {
        Unit unit { get; }
        string key { get; }
    }

    public interface IUnitValuePort : IUnitPort
    {
        Type type { get; }
    }

    /// <summary>A node of a flow graph. Definition() declares its ports; Define() (or adding it to a graph) runs it.</summary>
    public abstract class Unit
    {
        readonly List<ControlInput> _controlInputs = new();
        readonly List<ControlOutput> _controlOutputs = new();
        readonly List<ValueInput> _valueInputs = new();
        readonly List<ValueOutput> _valueOutputs = new();
        readonly List<(IUnitPort source, IUnitPort destination)> _relations = new();

        /// <summary>Default values of the value inputs by key; values set here before Define() are kept.</summary>
        public Dictionary<string, object> defaultValues { get; } = new();
        public FlowGraph graph { get; internal set; }
        public bool isDefined { get; private set; }

        public IReadOnlyList<ControlInput> controlInputs => _controlInputs;
        public IReadOnlyList<ControlOutput> controlOutputs => _controlOutputs;
        public IReadOnlyList<ValueInput> valueInputs => _valueInputs;
        public IReadOnlyList<ValueOutput> valueOutputs => _valueOutputs;
        public IReadOnlyList<(IUnitPort source, IUnitPort destination)> relations => _relations;

        public void Define()
        {
            _controlInputs.Clear(); _controlOutputs.Clear(); _valueInputs.Clear(); _valueOutputs.Clear(); _relations.Clear();
            Definition();
            isDefined = true;
        }

        public void EnsureDefined() { if (!isDefined) Define(); }

        protected abstract void Definition();

        protected ControlInput ControlInput(string key, Func<Flow, ControlOutput> action) => Add(_controlInputs, new ControlInput(key, action));
        protected ControlOutput ControlOutput(string key) => Add(_controlOutputs, new ControlOutput(key));

        protected ValueInput ValueInput(Type type, string key) => Add(_valueInputs, new ValueInput(key, type));
        protected ValueInput ValueInput<T>(string key) => ValueInput(typeof(T), key);

        protected ValueInput ValueInput<T>(string key, T @default)
        {
            var port = ValueInput<T>(key);
            if (!defaultValues.ContainsKey(key)) port.SetDefaultValue(@default);
            return port;
        }

        protected ValueOutput ValueOutput(Type type, string key) => Add(_valueOutputs, new ValueOutput(key, type, null));
        protected ValueOutput ValueOutput(Type type, string key, Func<Flow, object> getValue) => Add(_valueOutputs, new ValueOutput(key, type, getValue));
        protected ValueOutput ValueOutput<T>(string key) => ValueOutput(typeof(T), key);
        protected ValueOutput ValueOutput<T>(string key, Func<Flow, T> getValue) => ValueOutput(typeof(T), key, flow => getValue(flow));

        // Relations only describe the unit (the editor uses them); running a flow does not need them.
        protected void Requirement(ValueInput source, ControlInput destination) => _relations.Add((source, destination));
        protected void Requirement(ValueInput source, ValueOutput destination) => _relations.Add((source, destination));
        protected void Succession(ControlInput source, ControlOutput destination) => _relations.Add((source, destination));
        protected void Assignment(ControlInput source, ValueOutput destination) => _relations.Add((source, destination));

        T Add<T>(List<T> ports, T port) where T : UnitPort
        {
            if (ports.Exists(p => p.key == port.key)) throw new ArgumentException($"{GetType().Name} already has a port '{port.key}'.");
            port.unit = this;
            ports.Add(port);
            return port;
        }

        public override string ToString() => GetType().Name;
    }

    public abstract class UnitPort : IUnitPort
    {
        protected UnitPort(string key) => this.key = key;
        public Unit unit { get; internal set; }
        public string key { get; }
        public override string ToString() => $"{unit}.{key}";
    }

    /// <summary>A control entry: entering it runs its action, and the flow goes on through the output it returns.</summary>
    public sealed class ControlInput : UnitPort
    {
        internal readonly List<ControlOutput> incoming = new();
        public ControlInput(string key, Func<Flow, ControlOutput> action) : base(key) => this.action = action;
        public Func<Flow, ControlOutput> action { get; }
        public IEnumerable<ControlOutput> connections => incoming;
        public bool hasValidConnection => incoming.Count > 0;
        public void ConnectToValid(ControlOutput source) => source.ConnectToValid(this);
    }

    /// <summary>A control exit: invoking it enters the connected input (or runs the connected action, stand-in only).</summary>
    public sealed class ControlOutput : UnitPort
    {
        public ControlOutput(string key) : base(key) { }
        public ControlInput connection { get; private set; }
        /// <summary>Stand-in only: code run when the flow leaves through this output and no input is connected.</summary>
        public Action<Flow> action { get; private set; }
        /// <summary>
        /// An output that has only an action counts as connected in this stub; outputs in Unity
        /// Visual Scripting carry no such action.
        /// </summary>
        public bool hasValidConnection => connection != null || action != null;

        public void ConnectToValid(ControlInput destination)
        {
            Disconnect();
            connection = destination ?? throw new ArgumentNullException(nameof(destination));
            destination.incoming.Add(this);
        }

        /// <summary>Stand-in only: connects this output to code instead of to another unit.</summary>
        public void ConnectToAction(Action<Flow> action)
        {
            Disconnect();
            this.action = action;
        }

        public void Disconnect()
        {
            connection?.incoming.Remove(this);
            connection = null;
            action = null;
        }
    }

    /// <summary>A value entry: reads the connected output, else its default value.</summary>
    public sealed class ValueInput : UnitPort, IUnitValuePort
    {
        public ValueInput(string key, Type type) : base(key) => this.type = type;
        public Type type { get; }
        public ValueOutput connection { get; private set; }
        public bool hasValidConnection => connection != null;
        public bool hasDefaultValue => unit != null && unit.defaultValues.ContainsKey(key);
        public object defaultValue => unit != null && unit.defaultValues.TryGetValue(key, out var v) ? v : null;

        public void SetDefaultValue(object value)
        {
            if (unit == null) throw new InvalidOperationException($"Port '{key}' belongs to no unit.");
            unit.defaultValues[key] = Flow.Convert(value, type);
        }

        public void ConnectToValid(ValueOutput source)
        {
            if (source == null) throw new ArgumentNullException(nameof(source));
            if (!Flow.CanConvert(source.type, type))
                throw new InvalidConnectionException($"Cannot connect {source} ({source.type.Name}) to {this} ({type.Name}).");
            Disconnect();
            connection = source;
            source.outgoing.Add(this);
        }

        public void Disconnect()
        {
            connection?.outgoing.Remove(this);
            connection = null;
        }
    }

    /// <summary>A value exit: its getter computes the value when a flow asks for it, unless the flow assigned it.</summary>
    public sealed class ValueOutput : UnitPort, IUnitValuePort
    {
        internal readonly List<ValueInput> outgoing = new();

        public ValueOutput(string key, Type type, Func<Flow, object> getValue) : base(key)
        {
            this.type = type;
            this.getValue = getValue;
        }

        public Type type { get; }
        public Func<Flow, object> getValue { get; }
        public bool supportsFetch => getValue != null;
        public IEnumerable<ValueInput> connections => outgoing;
        public bool hasValidConnection => outgoing.Count > 0;
        public void ConnectToValid(ValueInput destination) => destination.ConnectToValid(this);
    }

    public class InvalidConnectionException : Exception
    {
        public InvalidConnectionException(string message) : base(message) { }
    }

    public class MissingValuePortInputException : Exception
    {
        public MissingValuePortInputException(string key) : base($"Missing input value for '{key}'.") { }
    }

    public class UnexpectedEnumValueException<TEnum> : Exception
    {
        public UnexpectedEnumValueException(TEnum value) : base($"Value '{value}' of {typeof(TEnum).Name} is unexpected.") => Value = value;
        public TEnum Value { get; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class UnitCategoryAttribute : Attribute
    {
        public UnitCategoryAttribute(string fullName) => this.fullName = fullName;
        public string fullName { get; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class UnitTitleAttribute : Attribute
    {
        public UnitTitleAttribute(string title) => this.title = title;
        public string title { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface | AttributeTargets.Enum)]
    public sealed class TypeIconAttribute : Attribute
    {
        public TypeIconAttribute(Type type) => this.type = type;
        public Type type { get; }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class DoNotSerializeAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class PortLabelHiddenAttribute : Attribute { }
}
