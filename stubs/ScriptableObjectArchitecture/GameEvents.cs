// Stand-in for ScriptableObject-Architecture (not available here): game events whose Raise calls their listeners
// (Action delegates and listener objects), typed events, and the package's concrete event types.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    public abstract class SOArchitectureBaseObject : ScriptableObject { }

    public interface IGameEventListener { void OnEventRaised(); }
    public interface IGameEventListener<T> { void OnEventRaised(T value); }

    public abstract class GameEventBase : SOArchitectureBaseObject
    {
        readonly List<IGameEventListener> _listeners = new();
        readonly List<Action> _actions = new();

        public void Raise()
        {
            // Snapshots: a listener may add or remove listeners while the event is raised.
            foreach (var l in _listeners.ToArray()) l.OnEventRaised();
            foreach (var a in _actions.ToArray()) a();
        }

        public void AddListener(IGameEventListener listener) { if (listener != null && !_listeners.Contains(listener)) _listeners.Add(listener); }
        public void RemoveListener(IGameEventListener listener) => _listeners.Remove(listener);
        public void AddListener(Action action) { if (action != null && !_actions.Contains(action)) _actions.Add(action); }
        public void RemoveListener(Action action) => _actions.Remove(action);

        public virtual void RemoveAll()
        {
            _listeners.Clear();
            _actions.Clear();
        }
    }

    public abstract class GameEventBase<T> : GameEventBase
    {
        readonly List<IGameEventListener<T>> _typedListeners = new();
        readonly List<Action<T>> _typedActions = new();

        /// <summary>Calls the typed listeners with the value, then the untyped ones.</summary>
        public void Raise(T value)
        {
            foreach (var l in _typedListeners.ToArray()) l.OnEventRaised(value);
            foreach (var a in _typedActions.ToArray()) a(value);
            Raise();
        }

        public void AddListener(IGameEventListener<T> listener) { if (listener != null && !_typedListeners.Contains(listener)) _typedListeners.Add(listener); }
        public void RemoveListener(IGameEventListener<T> listener) => _typedListeners.Remove(listener);
        public void AddListener(Action<T> action) { if (action != null && !_typedActions.Contains(action)) _typedActions.Add(action); }
        public void RemoveListener(Action<T> action) => _typedActions.Remove(action);

        public override void RemoveAll()
        {
            base.RemoveAll();
            _typedListeners.Clear();
            _typedActions.Clear();
        }
    }

    public class GameEvent : GameEventBase { }
    public class BoolGameEvent : GameEventBase<bool> { }
    public class IntGameEvent : GameEventBase<int> { }
    public class FloatGameEvent : GameEventBase<float> { }
    public class StringGameEvent : GameEventBase<string> { }
    public class GameObjectGameEvent : GameEventBase<GameObject> { }
}
