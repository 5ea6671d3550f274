// Stand-in for Yarn Spinner 1 for Unity (not available here): DialogueRunner (loads YarnPrograms, runs a
// Yarn.Dialogue, dispatches commands and delivers lines/options to a DialogueUIBehaviour), the UI and variable
// storage base classes and ILineLocalisationProvider.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.Events;

namespace Yarn.Unity
{
    public interface ILineLocalisationProvider
    {
        string GetLocalisedTextForLine(Line line);
    }

    public abstract class DialogueUIBehaviour : MonoBehaviour
    {
        public virtual void DialogueStarted() { }
        public abstract Dialogue.HandlerExecutionType RunLine(Line line, ILineLocalisationProvider localisationProvider, Action onLineComplete);
        public abstract void RunOptions(OptionSet optionSet, ILineLocalisationProvider localisationProvider, Action<int> onOptionSelected);
        public abstract Dialogue.HandlerExecutionType RunCommand(Command command, Action onCommandComplete);
        public virtual void DialogueComplete() { }
    }

    public abstract class VariableStorageBehaviour : MonoBehaviour, VariableStorage
    {
        public abstract Value GetValue(string variableName);
        public abstract void SetValue(string variableName, Value value);
        public virtual void SetValue(string variableName, float floatValue) => SetValue(variableName, new Value(floatValue));
        public virtual void SetValue(string variableName, bool boolValue) => SetValue(variableName, new Value(boolValue));
        public virtual void SetValue(string variableName, string stringValue) => SetValue(variableName, new Value(stringValue));
        public abstract void Clear();
        public abstract void ResetToDefaults();
    }

    public class DialogueRunner : MonoBehaviour, ILineLocalisationProvider
    {
        public delegate void CommandHandler(string[] parameters);
        public delegate void BlockingCommandHandler(string[] parameters, Action onComplete);

        [Serializable] public class StringUnityEvent : UnityEvent<string> { }

        public YarnProgram[] yarnScripts;
        public VariableStorageBehaviour variableStorage;
        public DialogueUIBehaviour dialogueUI;
        public string startNode = "Start";
        public bool startAutomatically = true;
        public StringUnityEvent onNodeStart;
        public StringUnityEvent onNodeComplete;
        public UnityEvent onDialogueComplete;

        /// <summary>Line ID to line text (with {0}, {1}... for the line's substitutions), filled by Add.</summary>
        public readonly Dictionary<string, string> strings = new();

        readonly Dictionary<string, CommandHandler> _commands = new();
        readonly Dictionary<string, BlockingCommandHandler> _blockingCommands = new();
        Dialogue _dialogue;
        int _delivery;

        public bool IsDialogueRunning { get; private set; }
        public string CurrentNodeName => _dialogue?.CurrentNode;

        public Dialogue Dialogue => _dialogue ??= CreateDialogue();

        Dialogue CreateDialogue()
        {
            var d = new Dialogue(new StorageLink(this));
            d.LineHandler = HandleLine;
            d.OptionsHandler = HandleOptions;
            d.CommandHandler = HandleCommand;
            d.NodeStartHandler = n => onNodeStart?.Invoke(n);
            d.NodeCompleteHandler = n => onNodeComplete?.Invoke(n);
            d.DialogueCompleteHandler = HandleDialogueComplete;
            return d;
        }

        /// <summary>Reads the runner's variableStorage when called, so a storage set after creation is used.</summary>
        sealed class StorageLink : VariableStorage
        {
            readonly DialogueRunner _runner;
            readonly Dictionary<string, Value> _fallback = new();
            public StorageLink(DialogueRunner runner) { _runner = runner; }
            VariableStorage Target => _runner.variableStorage ? _runner.variableStorage : null;
            public void SetValue(string name, Value value) { if (Target != null) Target.SetValue(name, value); else _fallback[name] = value; }
            public Value GetValue(string name) => Target != null ? Target.GetValue(name) : _fallback.TryGetValue(name, out var v) ? v : Value.NULL;
            public void Clear() { if (Target != null) Target.Clear(); else _fallback.Clear(); }
        }

        void Awake()
        {
            if (!_blockingCommands.ContainsKey("wait")) AddCommandHandler("wait", WaitCommand);
        }

        void Start()
        {
            if (yarnScripts != null)
                foreach (var program in yarnScripts.Where(p => p != null)) Add(program);
            if (startAutomatically && yarnScripts != null && yarnScripts.Length > 0) StartDialogue();
        }

        public void Add(YarnProgram scriptToLoad)
        {
            if (scriptToLoad == null) return;
            // Yarn Spinner's runner loads the program compiled at import time and takes line text
            // from the string table made then. This stub compiles the program's source text here
            // and fills strings from it.
            Dialogue.AddProgram(scriptToLoad.name, scriptToLoad.source, strings);
        }

        public bool NodeExists(string nodeName) => Dialogue.NodeExists(nodeName);

        public void StartDialogue() => StartDialogue(startNode);

        public void StartDialogue(string startNode)
        {
            if (!NodeExists(startNode))
            {
                Debug.LogError($"[Yarn] Can't start dialogue: no node named \"{startNode}\" is loaded.");
                return;
            }
            if (IsDialogueRunning) Dialogue.Stop();
            if (dialogueUI) dialogueUI.StopAllCoroutines();
            _delivery++;
            IsDialogueRunning = true;
            if (dialogueUI) dialogueUI.DialogueStarted();
            Dialogue.SetNode(startNode);
            Dialogue.Continue();
        }

        /// <summary>Stops the running dialogue; the UI and onDialogueComplete hear that it ended.</summary>
        public void Stop()
        {
            if (!IsDialogueRunning) return;
            _delivery++;
            Dialogue.Stop();
            HandleDialogueComplete();
        }

        /// <summary>Unloads all nodes and line text.</summary>
        public void Clear()
        {
            if (IsDialogueRunning) Debug.LogWarning("[Yarn] Clear called while the dialogue is running.");
            Dialogue.UnloadAll();
            strings.Clear();
        }

        public void AddCommandHandler(string commandName, CommandHandler handler)
        {
            if (_commands.ContainsKey(commandName) || _blockingCommands.ContainsKey(commandName))
                Debug.LogError($"[Yarn] Cannot add a command handler for {commandName}: one already exists.");
            else _commands[commandName] = handler;
        }

        public void AddCommandHandler(string commandName, BlockingCommandHandler handler)
        {
            if (_commands.ContainsKey(commandName) || _blockingCommands.ContainsKey(commandName))
                Debug.LogError($"[Yarn] Cannot add a command handler for {commandName}: one already exists.");
            else _blockingCommands[commandName] = handler;
        }

        public void RemoveCommandHandler(string commandName) { _commands.Remove(commandName); _blockingCommands.Remove(commandName); }

        public void AddFunction(string name, int parameterCount, ReturningFunction implementation)
        {
            if (Dialogue.library.FunctionExists(name)) Debug.LogError($"[Yarn] Cannot add function {name}: one already exists.");
            else Dialogue.library.RegisterFunction(name, parameterCount, implementation);
        }

        public void RemoveFunction(string name) => Dialogue.library.DeregisterFunction(name);

        public string GetLocalisedTextForLine(Line line)
        {
            if (line.ID == null || !strings.TryGetValue(line.ID, out var text)) return null;
            var subs = line.Substitutions ?? Array.Empty<string>();
            // Only the {0}, {1}... markers are filled in here, and format functions such as
            // [plural] or [select] stay in the text as written. Yarn Spinner's runner also expands
            // those format functions before returning the text.
            for (int i = 0; i < subs.Length; i++) text = text.Replace("{" + i + "}", subs[i]);
            return text;
        }

        /// <summary>A callback that continues the dialogue once, and only if nothing else was delivered since.</summary>
        Action Continuation()
        {
            int id = ++_delivery;
            return () =>
            {
                if (id != _delivery || !IsDialogueRunning) return;
                _delivery++;
                Dialogue.Continue();
            };
        }

        Dialogue.HandlerExecutionType HandleLine(Line line)
            => dialogueUI ? dialogueUI.RunLine(line, this, Continuation()) : Dialogue.HandlerExecutionType.ContinueExecution;

        void HandleOptions(OptionSet options)
        {
            int id = ++_delivery;
            Action<int> select = option =>
            {
                if (id != _delivery || !IsDialogueRunning) return;
                _delivery++;
                Dialogue.SetSelectedOption(option);
                Dialogue.Continue();
            };
            if (dialogueUI) dialogueUI.RunOptions(options, this, select);
            else select(options.Options[0].ID);
        }

        Dialogue.HandlerExecutionType HandleCommand(Command command)
        {
            var words = SplitCommandText(command.Text);
            var name = words.Length > 0 ? words[0] : "";
            var parameters = words.Skip(1).ToArray();
            if (_commands.TryGetValue(name, out var handler))
            {
                handler(parameters);
                return Dialogue.HandlerExecutionType.ContinueExecution;
            }
            if (_blockingCommands.TryGetValue(name, out var blocking))
            {
                blocking(parameters, Continuation());
                return Dialogue.HandlerExecutionType.PauseExecution;
            }
            return dialogueUI ? dialogueUI.RunCommand(command, Continuation()) : Dialogue.HandlerExecutionType.ContinueExecution;
        }

        void HandleDialogueComplete()
        {
            IsDialogueRunning = false;
            if (dialogueUI) dialogueUI.DialogueComplete();
            onDialogueComplete?.Invoke();
        }

        void WaitCommand(string[] parameters, Action onComplete)
        {
            if (parameters.Length != 1 || !float.TryParse(parameters[0], System.Globalization.NumberStyles.Float,
                    System.Globalization.CultureInfo.InvariantCulture, out var seconds))
            {
                Debug.LogError("[Yarn] <<wait>> takes one number of seconds.");
                onComplete();
                return;
            }
            StartCoroutine(WaitThen(seconds, onComplete));
        }

        static IEnumerator WaitThen(float seconds, Action onComplete)
        {
            yield return new WaitForSeconds(seconds);
            onComplete();
        }

        /// <summary>Splits on spaces, keeping "quoted text" together (without its quotes).</summary>
        static string[] SplitCommandText(string text)
        {
            var words = new List<string>();
            var sb = new StringBuilder();
            bool quoted = false, any = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && quoted && i + 1 < text.Length) { sb.Append(text[++i]); continue; }
                if (c == '"') { quoted = !quoted; any = true; continue; }
                if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (sb.Length > 0 || any) words.Add(sb.ToString());
                    sb.Clear();
                    any = false;
                    continue;
                }
                sb.Append(c);
            }
            if (sb.Length > 0 || any) words.Add(sb.ToString());
            return words.ToArray();
        }
    }
}
