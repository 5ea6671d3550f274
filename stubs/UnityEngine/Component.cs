// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour (Unity engine is not available here):
// lifecycle messages, enabled, coroutines and Invoke, run by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component : Object
    {
        GameObject _gameObject;

        internal void Attach(GameObject go) => _gameObject = go;

        public GameObject gameObject => _gameObject;
        public Transform transform => _gameObject?.transform;
        public override string name { get => _gameObject?.name ?? ""; set { if (_gameObject != null) _gameObject.name = value; } }
        public string tag { get => _gameObject.tag; set => _gameObject.tag = value; }
        public bool CompareTag(string t) => _gameObject.CompareTag(t);

        public T GetComponent<T>() => _gameObject.GetComponent<T>();
        public Component GetComponent(Type type) => _gameObject.GetComponent(type);
        public bool TryGetComponent<T>(out T component) => _gameObject.TryGetComponent(out component);
        public T[] GetComponents<T>() => _gameObject.GetComponents<T>();
        public void GetComponents<T>(List<T> results) => _gameObject.GetComponents(results);
        public T GetComponentInChildren<T>() => _gameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => _gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => _gameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => _gameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => _gameObject.GetComponentInParent<T>();
        public T GetComponentInParent<T>(bool includeInactive) => _gameObject.GetComponentInParent<T>(includeInactive);
        public T[] GetComponentsInParent<T>() => _gameObject.GetComponentsInParent<T>();
        public T[] GetComponentsInParent<T>(bool includeInactive) => _gameObject.GetComponentsInParent<T>(includeInactive);
        public void SendMessage(string methodName) => _gameObject.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => _gameObject.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        bool _enabled = true;

        public bool enabled
        {
            get => _enabled;
            set
            {
                if (_enabled == value) return;
                _enabled = value;
                EngineLoop.EnabledChanged(this);
            }
        }

        public bool isActiveAndEnabled => _enabled && gameObject != null && gameObject.activeInHierarchy && !destroyed;
    }

    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> Coroutines = new();
        internal bool awoken, started, enableCalled;

        public bool useGUILayout { get; set; } = true;

        public Coroutine StartCoroutine(IEnumerator routine) => Coroutine.Start(this, routine);

        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = EngineLoop.FindMethod(GetType(), methodName);
            var args = m.GetParameters().Length == 0 ? null : new[] { value };
            return StartCoroutine((IEnumerator)m.Invoke(this, args));
        }

        public void StopCoroutine(Coroutine routine) => routine?.Stop();
        public void StopCoroutine(IEnumerator routine) => Coroutines.Find(c => c.Routine == routine)?.Stop();
        public void StopCoroutine(string methodName) => Coroutines.FindAll(c => c.MethodName == methodName).ForEach(c => c.Stop());
        public void StopAllCoroutines() => Coroutines.ToArray().ToList().ForEach(c => c.Stop());

        /// <summary>
        /// When the delay comes due, a name with no matching method is skipped silently, since
        /// EngineLoop.Call returns null for it. Unity logs an error that the method couldn't be
        /// called.
        /// </summary>
        public void Invoke(string methodName, float time) => EngineLoop.Delay(time, () => EngineLoop.Call(this, methodName), this, methodName);
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.Delay(time, () =>
            {
                EngineLoop.Call(this, methodName);
                if (!destroyed) InvokeRepeating(methodName, repeatRate, repeatRate);
            }, this, methodName);
        }
        public void CancelInvoke() => EngineLoop.CancelDelays(this, null);
        public void CancelInvoke(string methodName) => EngineLoop.CancelDelays(this, methodName);
        public bool IsInvoking(string methodName) => EngineLoop.HasDelay(this, methodName);
        public bool IsInvoking() => EngineLoop.HasDelay(this, null);

        public static void print(object message) => Debug.Log(message);
    }
}
