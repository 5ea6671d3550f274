// Stand-in for Unity's serializer (Unity engine is not available here): which fields are serialized, the empty
// values it gives them, the field copy of Instantiate, and the helper by which the start sets a serialized field
// as a scene file would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Serializer
    {
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static IEnumerable<FieldInfo> SerializedFields(Type type)
        {
            for (var t = type; t != null && t != typeof(object) && t != typeof(Object) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(Flags))
                    if (!f.IsInitOnly && !f.IsLiteral && !f.IsNotSerialized && typeof(Delegate).IsAssignableFrom(f.FieldType) == false
                        && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                        yield return f;
        }

        static bool IsSerializableClass(Type t)
            => t.IsClass && !t.IsAbstract && t != typeof(string) && !typeof(Object).IsAssignableFrom(t) && t.IsSerializable
               && !typeof(IDictionary).IsAssignableFrom(t) && !t.IsArray && t.GetConstructor(Type.EmptyTypes) != null;

        static object EmptyValue(Type t, int depth)
        {
            if (t == typeof(string)) return "";
            if (t.IsArray && t.GetArrayRank() == 1) return Array.CreateInstance(t.GetElementType(), 0);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
            // Nested [Serializable] class values are only filled up to a depth of 7 here, while
            // Unity's serializer goes on to its depth limit of 10.
            if (depth < 7 && (IsSerializableClass(t) || typeof(Events.UnityEventBase).IsAssignableFrom(t)) && !t.IsAbstract)
            {
                var value = Activator.CreateInstance(t, true);
                FillEmpty(value, depth + 1);
                return value;
            }
            return null;
        }

        /// <summary>As Unity's serializer does, no serialized string, array, List, UnityEvent or [Serializable] class
        /// field stays null.</summary>
        public static void FillEmpty(object target) => FillEmpty(target, 0);

        static void FillEmpty(object target, int depth)
        {
            foreach (var f in SerializedFields(target.GetType()))
                if (!f.FieldType.IsValueType && f.GetValue(target) == null && !f.IsDefined(typeof(SerializeReference), true))
                    f.SetValue(target, EmptyValue(f.FieldType, depth));
        }

        static FieldInfo FindField(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Flags);
                if (f != null) return f;
            }
            return null;
        }

        /// <summary>Sets a serialized field by name, as a scene or prefab file would; returns the target.</summary>
        public static T SetField<T>(this T target, string fieldName, object value)
        {
            var f = FindField(target.GetType(), fieldName);
            if (f != null)
            {
                f.SetValue(target, Convert(value, f.FieldType));
                return target;
            }
            var p = target.GetType().GetProperty(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?? throw new MissingFieldException(target.GetType().Name, fieldName);
            p.SetValue(target, Convert(value, p.PropertyType));
            return target;
        }

        /// <summary>Reads a field by name (tests and the start look at what a scene holds).</summary>
        public static object GetField(this object target, string fieldName)
            => FindField(target.GetType(), fieldName)?.GetValue(target)
               ?? target.GetType().GetProperty(fieldName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(target);

        static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            if (type.IsArray && value is IEnumerable seq)
            {
                var items = seq.Cast<object>().ToArray();
                var arr = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) arr.SetValue(Convert(items[i], type.GetElementType()), i);
                return arr;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && value is IEnumerable list)
            {
                var result = (IList)Activator.CreateInstance(type);
                foreach (var item in list) result.Add(Convert(item, type.GetGenericArguments()[0]));
                return result;
            }
            if (type.IsEnum) return Enum.ToObject(type, value);
            if (type == typeof(LayerMask) && value is int mask) return (LayerMask)mask;
            return System.Convert.ChangeType(value, type);
        }

        /// <summary>Copies the serialized fields of one object onto another, remapping references through map.</summary>
        internal static void CopyFields(object from, object to, Func<Object, Object> map)
        {
            foreach (var f in SerializedFields(from.GetType()))
                f.SetValue(to, CopyValue(f.GetValue(from), f.FieldType, map, 0));
        }

        static object CopyValue(object value, Type declared, Func<Object, Object> map, int depth)
        {
            switch (value)
            {
                case null: return null;
                case Object o: return map(o);
                case string: return value;
                case Array a:
                {
                    var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), null, map, depth + 1), i);
                    return copy;
                }
                case IList list when value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>):
                {
                    var copy = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list) copy.Add(CopyValue(item, null, map, depth + 1));
                    return copy;
                }
            }
            var type = value.GetType();
            // A value whose type the serializer skips, such as a Dictionary or an interface-typed
            // object, is handed over as the same reference here, so original and clone share it;
            // Unity's Instantiate does not copy such fields and leaves the clone's field at its
            // initializer value.
            if (type.IsValueType || depth > 7 || !(IsSerializableClass(type) || value is Events.UnityEventBase)) return value;
            var clone = Activator.CreateInstance(type, true);
            // For a nested class value, every instance field is copied here, private,
            // non-serialized and readonly ones included, whereas Unity carries over only
            // serialized fields and leaves the rest as the constructor sets them.
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(Flags))
                    if (!f.IsLiteral && !f.IsStatic)
                        f.SetValue(clone, CopyValue(f.GetValue(value), f.FieldType, map, depth + 1));
            return clone;
        }
    }

    /// <summary>Instantiate: copies a GameObject hierarchy or a ScriptableObject as Unity does.</summary>
    static class Cloner
    {
        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, (Vector3 pos, Quaternion rot)? pose)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is ScriptableObject so)
            {
                var copy = (ScriptableObject)Activator.CreateInstance(so.GetType(), true);
                Serializer.CopyFields(so, copy, o => o);
                copy.name = so.name + "(Clone)";
                return copy;
            }
            var sourceGo = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject clone = null;
            EngineLoop.Build(() =>
            {
                clone = CopyHierarchy(sourceGo, map);
                clone.name = sourceGo.name + "(Clone)";
                foreach (var (src, dst) in map.Where(kv => kv.Key is Component).Select(kv => ((Component)kv.Key, (Component)kv.Value)))
                    if (src is not Transform) Serializer.CopyFields(src, dst, o => map.TryGetValue(o, out var m) ? m : o);
                if (parent != null) clone.transform.SetParent(parent, false);
                if (pose.HasValue)
                {
                    clone.transform.position = pose.Value.pos;
                    clone.transform.rotation = pose.Value.rot;
                }
                else if (worldPositionStays && parent != null)
                {
                    // When worldPositionStays is true, only the world position and rotation are
                    // restored here and the world scale is not, unlike Unity's Instantiate, which
                    // keeps the world-space scale as well.
                    clone.transform.position = sourceGo.transform.position;
                    clone.transform.rotation = sourceGo.transform.rotation;
                }
                foreach (var g in clone.SelfAndDescendants())
                    if (g.activeInHierarchy) EngineLoop.ActivationChanged(g, true);
            });
            return original is GameObject ? clone : map[original];
        }

        static GameObject CopyHierarchy(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            map[src] = go;
            if (src.transform.GetType() != typeof(Transform)) go.AddComponent(src.transform.GetType());
            go.transform.CopyPose(src.transform);
            map[src.transform] = go.transform;
            foreach (var c in src.ComponentList.Where(c => c is not Transform && !c.destroyed))
            {
                var copy = go.GetComponent(c.GetType()) is { } existing && !map.ContainsValue(existing) ? existing : go.AddComponent(c.GetType());
                if (c is Behaviour b) ((Behaviour)copy).enabled = b.enabled;
                map[c] = copy;
            }
            foreach (var child in src.transform.Children.ToArray())
                CopyHierarchy(child.gameObject, map).transform.SetParent(go.transform, false);
            if (!src.activeSelf) go.SetActive(false);
            return go;
        }
    }
}
