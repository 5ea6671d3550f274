// Stand-in for Unity's coroutines and yield instructions (Unity engine is not available here).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float Seconds;
        public WaitForSeconds(float seconds) => Seconds = seconds;
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        double _until = -1;
        public float waitTime { get; set; }
        public WaitForSecondsRealtime(float time) => waitTime = time;

        public override bool keepWaiting
        {
            get
            {
                if (_until < 0) _until = Time.realtimeSinceStartupAsDouble + waitTime;
                if (Time.realtimeSinceStartupAsDouble < _until - 1e-6) return true;
                _until = -1;
                return false;
            }
        }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> _predicate;
        public WaitUntil(Func<bool> predicate) => _predicate = predicate;
        public override bool keepWaiting => !_predicate();
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> _predicate;
        public WaitWhile(Func<bool> predicate) => _predicate = predicate;
        public override bool keepWaiting => _predicate();
    }

    public class AsyncOperation : YieldInstruction
    {
        Action<AsyncOperation> _completed;
        public bool isDone { get; internal set; } = true;
        /// <summary>
        /// Only 0 or 1 here; Unity's progress moves through values in between while the operation
        /// runs.
        /// </summary>
        public float progress => isDone ? 1f : 0f;
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }

        /// <summary>Handlers added after completion run at once, as in Unity.</summary>
        public event Action<AsyncOperation> completed
        {
            add { if (isDone) value(this); else _completed += value; }
            remove => _completed -= value;
        }

        internal void Complete()
        {
            isDone = true;
            _completed?.Invoke(this);
            _completed = null;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Phase { Update, FixedUpdate, EndOfFrame }
        internal static readonly List<Coroutine> All = new();

        readonly MonoBehaviour _owner;
        readonly Stack<IEnumerator> _stack = new();
        object _wait;
        double _waitUntil;
        internal readonly IEnumerator Routine;
        internal string MethodName;
        public bool Finished { get; private set; }

        Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            _owner = owner;
            Routine = routine;
            _stack.Push(routine);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            var co = new Coroutine(owner, routine);
            if (!owner.gameObject.activeInHierarchy || owner.destroyed)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{owner.name}' is inactive!");
                co.Finished = true;
                return co;
            }
            owner.Coroutines.Add(co);
            All.Add(co);
            co.Step();
            return co;
        }

        internal void Stop()
        {
            Finished = true;
            _owner.Coroutines.Remove(this);
            All.Remove(this);
        }

        bool Ready(Phase phase)
        {
            switch (_wait)
            {
                case null: return phase == Phase.Update;
                case WaitForEndOfFrame: return phase == Phase.EndOfFrame;
                case WaitForFixedUpdate: return phase == Phase.FixedUpdate;
                case WaitForSeconds: return phase == Phase.Update && Time.timeAsDouble >= _waitUntil - 1e-6;
                case Coroutine c: return phase == Phase.Update && c.Finished;
                case AsyncOperation op: return phase == Phase.Update && op.isDone;
                case CustomYieldInstruction cy: return phase == Phase.Update && !cy.keepWaiting;
                case IEnumerator e: return phase == Phase.Update && !e.MoveNext();
                default: return phase == Phase.Update;
            }
        }

        internal static void ResumeAll(Phase phase)
        {
            foreach (var co in All.ToArray())
                if (!co.Finished && co.Ready(phase)) co.Step();
        }

        void Step()
        {
            _wait = null;
            while (_stack.Count > 0 && !Finished)
            {
                var top = _stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    Stop();
                    return;
                }
                if (Finished) return;
                if (!more) { _stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested && y is not CustomYieldInstruction)
                {
                    _stack.Push(nested);
                    continue;
                }
                _wait = y;
                if (y is WaitForSeconds w) _waitUntil = Time.timeAsDouble + w.Seconds;
                if (y is CustomYieldInstruction cy && !cy.keepWaiting) _wait = null;
                return;
            }
            if (!Finished) Stop();
        }
    }
}
