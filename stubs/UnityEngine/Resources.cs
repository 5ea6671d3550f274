// Stand-in for UnityEngine.Resources (Unity engine is not available here): a registry of assets by path that the
// start fills.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> Assets = new();

        /// <summary>Registers an asset under its Resources path, as a file under a Resources folder would be.</summary>
        public static void Register(string path, Object asset) => Assets[path] = asset;

        public static T Load<T>(string path) where T : Object => Assets.TryGetValue(path, out var a) ? a as T : null;
        public static Object Load(string path) => Assets.TryGetValue(path, out var a) ? a : null;
        public static Object Load(string path, Type type) => Assets.TryGetValue(path, out var a) && type.IsInstanceOfType(a) ? a : null;

        public static T[] LoadAll<T>(string path) where T : Object
            => Assets.Where(kv => kv.Key == path || kv.Key.StartsWith(path.TrimEnd('/') + "/")).Select(kv => kv.Value).OfType<T>().ToArray();

        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
    }
}
