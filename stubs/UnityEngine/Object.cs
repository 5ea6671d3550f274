// Stand-in for UnityEngine.Object (Unity engine is not available here): null semantics of destroyed objects,
// Instantiate, Destroy at frame end, DontDestroyOnLoad, FindObjectOfType(s).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        static int _nextId;
        readonly int _instanceId = --_nextId;
        string _name = "";
        internal bool destroyed;
        internal bool destroyQueued;

        public virtual string name { get => _name; set => _name = value ?? ""; }
        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() => _instanceId;
        public override int GetHashCode() => _instanceId;
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override string ToString() => $"{name} ({GetType().FullName})";

        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            if (t > 0f) EngineLoop.Delay(t, () => Destroy(obj));
            else EngineLoop.QueueDestroy(obj);
        }

        public static void DestroyImmediate(Object obj) => EngineLoop.DestroyNow(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go == null) return;
            // A target that is not a root here carries its whole root hierarchy into the
            // persistent scene, whereas Unity only keeps root objects, or components on root
            // objects, and logs a warning for anything else.
            go.transform.root.gameObject.MoveToScene(SceneManager.DontDestroyOnLoadScene);
        }

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null, false, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
            => (T)Cloner.Clone(original, parent, worldPositionStays, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => (T)Cloner.Clone(original, null, false, (position, rotation));
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
            => (T)Cloner.Clone(original, parent, true, (position, rotation));
        public static Object Instantiate(Object original) => Cloner.Clone(original, null, false, null);
        public static Object Instantiate(Object original, Transform parent) => Cloner.Clone(original, parent, false, null);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
            => Cloner.Clone(original, null, false, (position, rotation));

        public static T FindObjectOfType<T>() where T : Object => FindObjectOfType<T>(false);
        public static T FindObjectOfType<T>(bool includeInactive) where T : Object
            => (T)FindAll(typeof(T), includeInactive).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType<T>(false);
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
            => FindAll(typeof(T), includeInactive).Cast<T>().ToArray();
        public static T FindAnyObjectByType<T>() where T : Object => FindObjectOfType<T>();
        public static T FindFirstObjectByType<T>() where T : Object => FindObjectOfType<T>();
        public static Object FindObjectOfType(Type type) => FindAll(type, false).FirstOrDefault();
        public static Object[] FindObjectsOfType(Type type) => FindAll(type, false).ToArray();

        static IEnumerable<Object> FindAll(Type type, bool includeInactive)
        {
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                foreach (var so in ScriptableObject.Live.ToArray())
                    if (!IsNull(so) && type.IsInstanceOfType(so)) yield return so;
                yield break;
            }
            foreach (var go in EngineLoop.LiveObjects())
            {
                if (go.scene.name == null || (!includeInactive && !go.activeInHierarchy)) continue;
                // Asking for Object yields only the GameObjects here, not their components, while
                // Unity's FindObjectsOfType for Object returns every loaded object of any type.
                if (type == typeof(GameObject) || type == typeof(Object)) { yield return go; continue; }
                foreach (var c in go.ComponentList)
                    if (!IsNull(c) && type.IsInstanceOfType(c)) yield return c;
            }
        }
    }

    public class ScriptableObject : Object
    {
        internal static readonly List<ScriptableObject> Live = new();

        public ScriptableObject()
        {
            Live.Add(this);
        }

        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));

        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Serializer.FillEmpty(so);
            EngineLoop.Call(so, "Awake");
            EngineLoop.Call(so, "OnEnable");
            return so;
        }
    }
}
