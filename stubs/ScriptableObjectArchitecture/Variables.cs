// Stand-in for ScriptableObject-Architecture (not available here): variables (a value whose every set raises the
// listeners, as the package does), collections (a list), and the package's concrete variable types.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    public abstract class BaseVariable : GameEventBase
    {
        public abstract Type Type { get; }
        public abstract object BaseValue { get; set; }
    }

    public abstract class BaseVariable<T> : BaseVariable
    {
        [SerializeField] protected T _value;
        readonly List<Action<T>> _typedActions = new();

        public virtual T Value
        {
            get => _value;
            // Every set stores the value and raises the listeners. Unlike the package, whose
            // variables can be marked read-only and whose number variables can be clamped, this
            // stub has neither check.
            set
            {
                _value = value;
                foreach (var a in _typedActions.ToArray()) a(_value);
                Raise();
            }
        }

        public override Type Type => typeof(T);
        public override object BaseValue { get => _value; set => Value = (T)value; }

        public void AddListener(Action<T> action) { if (action != null && !_typedActions.Contains(action)) _typedActions.Add(action); }
        public void RemoveListener(Action<T> action) => _typedActions.Remove(action);

        public override void RemoveAll()
        {
            base.RemoveAll();
            _typedActions.Clear();
        }

        public override string ToString() => _value == null ? "null" : _value.ToString();

        public static implicit operator T(BaseVariable<T> variable) => variable.Value;
    }

    public class BoolVariable : BaseVariable<bool> { }
    public class IntVariable : BaseVariable<int> { }
    public class FloatVariable : BaseVariable<float> { }
    public class StringVariable : BaseVariable<string> { }

    public abstract class BaseCollection : SOArchitectureBaseObject, IEnumerable
    {
        public abstract int Count { get; }
        public abstract Type Type { get; }
        IEnumerator IEnumerable.GetEnumerator() => GetUntypedEnumerator();
        protected abstract IEnumerator GetUntypedEnumerator();
    }

    public class Collection<T> : BaseCollection, IEnumerable<T>
    {
        [SerializeField] List<T> _list = new();

        public IList<T> List => _list;
        public override int Count => _list.Count;
        public override Type Type => typeof(T);

        public T this[int index] { get => _list[index]; set => _list[index] = value; }

        public void Add(T item) { if (!_list.Contains(item)) _list.Add(item); }
        public void Insert(int index, T item) => _list.Insert(index, item);
        public bool Remove(T item) => _list.Remove(item);
        public void RemoveAt(int index) => _list.RemoveAt(index);
        public bool Contains(T item) => _list.Contains(item);
        public int IndexOf(T item) => _list.IndexOf(item);
        public void Clear() => _list.Clear();

        public IEnumerator<T> GetEnumerator() => _list.GetEnumerator();
        protected override IEnumerator GetUntypedEnumerator() => _list.GetEnumerator();
    }
}
