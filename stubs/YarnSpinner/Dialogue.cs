// Stand-in for Yarn Spinner 1 (not available here): the core Yarn.Dialogue that runs compiled .yarn nodes and
// delivers lines, options and commands to its handlers; Line, Option, OptionSet, Command, Library, VariableStorage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Yarn
{
    public struct Line
    {
        public string ID;
        public string[] Substitutions;
        public Line(string id) { ID = id; Substitutions = Array.Empty<string>(); }
    }

    public struct Option
    {
        public Line Line { get; }
        public int ID { get; }
        public string DestinationNode { get; }
        public Option(Line line, int id, string destinationNode) { Line = line; ID = id; DestinationNode = destinationNode; }
    }

    public struct OptionSet
    {
        public Option[] Options { get; }
        public OptionSet(Option[] options) { Options = options; }
    }

    public struct Command
    {
        public string Text { get; }
        public Command(string text) { Text = text; }
    }

    public delegate object ReturningFunction(params Value[] parameters);
    public delegate Dialogue.HandlerExecutionType LineHandler(Line line);
    public delegate void OptionsHandler(OptionSet options);
    public delegate Dialogue.HandlerExecutionType CommandHandler(Command command);
    public delegate void NodeStartHandler(string startedNodeName);
    public delegate void NodeCompleteHandler(string completedNodeName);
    public delegate void DialogueCompleteHandler();

    public interface VariableStorage
    {
        void SetValue(string variableName, Value value);
        Value GetValue(string variableName);
        void Clear();
    }

    /// <summary>The functions Yarn expressions can call; a parameter count of -1 takes any number.</summary>
    public class Library
    {
        readonly Dictionary<string, (int count, ReturningFunction impl)> _functions = new();

        public void RegisterFunction(string name, int parameterCount, ReturningFunction implementation)
            => _functions[name] = (parameterCount, implementation);

        public void DeregisterFunction(string name) => _functions.Remove(name);

        public bool FunctionExists(string name) => _functions.ContainsKey(name);

        internal Value Call(string name, Value[] args)
        {
            if (!_functions.TryGetValue(name, out var f)) throw new InvalidOperationException($"Yarn function \"{name}\" is not registered");
            if (f.count >= 0 && f.count != args.Length)
                throw new InvalidOperationException($"Yarn function \"{name}\" expects {f.count} parameters, got {args.Length}");
            return new Value(f.impl(args));
        }
    }

    public class Dialogue
    {
        public enum HandlerExecutionType { PauseExecution, ContinueExecution }
        enum State { Stopped, Running, WaitingOnContinue, WaitingForOption }

        public readonly Library library = new();
        public VariableStorage VariableStorage { get; set; }
        public LineHandler LineHandler { get; set; }
        public OptionsHandler OptionsHandler { get; set; }
        public CommandHandler CommandHandler { get; set; }
        public NodeStartHandler NodeStartHandler { get; set; }
        public NodeCompleteHandler NodeCompleteHandler { get; set; }
        public DialogueCompleteHandler DialogueCompleteHandler { get; set; }

        readonly Dictionary<string, YarnNode> _nodes = new();
        readonly Dictionary<string, int> _visits = new();
        readonly List<(Option option, int target)> _pending = new();
        State _state;
        bool _looping;
        YarnNode _node;
        int _pc;
        string _jumpAfterSelection;

        public Dialogue(VariableStorage variableStorage)
        {
            VariableStorage = variableStorage;
            library.RegisterFunction("visited", 1, a => VisitCount(a[0].AsString) > 0);
            library.RegisterFunction("visitCount", 1, a => VisitCount(a[0].AsString));
        }

        public string CurrentNode => _node?.Name;
        public bool IsActive => _state != State.Stopped;
        public IEnumerable<string> allNodes => _nodes.Keys;
        public bool NodeExists(string nodeName) => nodeName != null && _nodes.ContainsKey(nodeName);
        public IEnumerable<string> GetTagsForNode(string nodeName) => _nodes.TryGetValue(nodeName, out var n) ? n.Tags : null;

        int VisitCount(string node) => _visits.TryGetValue(node, out var c) ? c : 0;

        /// <summary>Compiles .yarn source and adds its nodes; the text of its lines goes into stringTable by line ID.</summary>
        public void AddProgram(string programName, string source, IDictionary<string, string> stringTable)
        {
            foreach (var node in YarnCompiler.Compile(programName, source, stringTable))
            {
                if (_nodes.ContainsKey(node.Name)) UnityEngine.Debug.LogWarning($"[Yarn] Node \"{node.Name}\" is already loaded: replaced by {programName}.");
                _nodes[node.Name] = node;
            }
        }

        public void UnloadAll() { _nodes.Clear(); }

        public void SetNode(string startNode)
        {
            if (!_nodes.TryGetValue(startNode ?? "", out var node)) throw new InvalidOperationException($"No node named \"{startNode}\" has been loaded");
            _node = node;
            _pc = 0;
            _pending.Clear();
            _state = State.WaitingOnContinue;
            NodeStartHandler?.Invoke(node.Name);
        }

        public void Stop()
        {
            _state = State.Stopped;
            _node = null;
            _pending.Clear();
            _jumpAfterSelection = null;
        }

        public void SetSelectedOption(int selectedOptionID)
        {
            if (_state != State.WaitingForOption) throw new InvalidOperationException("SetSelectedOption was called, but Dialogue wasn't waiting for a selection");
            var chosen = _pending.FirstOrDefault(p => p.option.ID == selectedOptionID);
            if (chosen.option.Line.ID == null) throw new ArgumentOutOfRangeException(nameof(selectedOptionID), $"{selectedOptionID} is not a valid option ID");
            _pending.Clear();
            _state = State.WaitingOnContinue;
            if (chosen.option.DestinationNode != null) _jumpAfterSelection = chosen.option.DestinationNode;
            else _pc = chosen.target;
        }

        /// <summary>Runs until a handler pauses, options are shown, or the dialogue ends.</summary>
        public void Continue()
        {
            // While an option is pending, Continue here returns without doing anything, whereas
            // Yarn Spinner 1 throws a DialogueException saying it is still waiting on option
            // selection.
            if (_state == State.Stopped || _state == State.WaitingForOption) return;
            _state = State.Running;
            if (_looping) return;
            _looping = true;
            try
            {
                while (_state == State.Running)
                {
                    if (_jumpAfterSelection != null) { var n = _jumpAfterSelection; _jumpAfterSelection = null; RunNode(n); }
                    else Step();
                }
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError($"[Yarn] Error in node \"{_node?.Name}\": {e.Message}");
                Finish();
            }
            finally { _looping = false; }
        }

        Value Eval(YarnCompiler.Expr e) => e(this);
        internal Value GetVariable(string name) => VariableStorage?.GetValue(name) ?? Value.NULL;
        internal Value CallFunction(string name, Value[] args) => library.Call(name, args);

        Line MakeLine(YarnCompiler.Template t) => new(t.Id) { Substitutions = t.Subs.Select(s => Eval(s).AsString).ToArray() };

        void Step()
        {
            if (_pc >= _node.Code.Count)
            {
                if (_pending.Count > 0) { DeliverOptions(); return; }
                Finish();
                return;
            }
            var i = _node.Code[_pc++];
            switch (i.Op)
            {
                case YarnCompiler.OpCode.Line:
                    _state = State.WaitingOnContinue;
                    if (LineHandler?.Invoke(MakeLine(i.Text)) != HandlerExecutionType.PauseExecution && _state == State.WaitingOnContinue)
                        _state = State.Running;
                    break;
                case YarnCompiler.OpCode.Command:
                    var text = i.Text.Text;
                    var subs = i.Text.Subs.Select(s => Eval(s).AsString).ToArray();
                    for (int k = 0; k < subs.Length; k++) text = text.Replace("{" + k + "}", subs[k]);
                    _state = State.WaitingOnContinue;
                    if (CommandHandler?.Invoke(new Command(text.Trim())) != HandlerExecutionType.PauseExecution && _state == State.WaitingOnContinue)
                        _state = State.Running;
                    break;
                case YarnCompiler.OpCode.Set:
                    var value = Eval(i.Expr);
                    if (i.Name != null && VariableStorage != null)
                    {
                        var old = GetVariable(i.Name);
                        value = i.SetOp switch
                        {
                            "+=" => old + value, "-=" => old - value, "*=" => old * value, "/=" => old / value, "%=" => old % value, _ => value,
                        };
                        VariableStorage.SetValue(i.Name, value);
                    }
                    break;
                case YarnCompiler.OpCode.JumpIfFalse:
                    if (!Eval(i.Expr).AsBool) _pc = i.Target;
                    break;
                case YarnCompiler.OpCode.Goto:
                    _pc = i.Target;
                    break;
                case YarnCompiler.OpCode.AddOption:
                    if (i.Expr == null || Eval(i.Expr).AsBool)
                        _pending.Add((new Option(MakeLine(i.Text), _pending.Count, i.Name), i.Target));
                    break;
                case YarnCompiler.OpCode.ShowOptions:
                    if (_pending.Count == 0) _pc = i.Target;
                    else DeliverOptions();
                    break;
                case YarnCompiler.OpCode.RunNode:
                    RunNode(i.Name);
                    break;
                case YarnCompiler.OpCode.Stop:
                    Finish();
                    break;
            }
        }

        void DeliverOptions()
        {
            _state = State.WaitingForOption;
            OptionsHandler?.Invoke(new OptionSet(_pending.Select(p => p.option).ToArray()));
        }

        void LeaveNode()
        {
            var name = _node.Name;
            _visits[name] = VisitCount(name) + 1;
            NodeCompleteHandler?.Invoke(name);
        }

        void RunNode(string name)
        {
            if (!_nodes.ContainsKey(name ?? "")) throw new InvalidOperationException($"No node named \"{name}\" has been loaded");
            LeaveNode();
            if (_state == State.Stopped) return;
            SetNode(name);
            if (_state == State.WaitingOnContinue) _state = State.Running;
        }

        void Finish()
        {
            if (_node != null) LeaveNode();
            Stop();
            DialogueCompleteHandler?.Invoke();
        }
    }
}
