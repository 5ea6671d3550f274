// Stand-in for UnityEngine.SceneManagement (Unity engine is not available here): scenes are built by builders
// that the start registers by name; loading builds one, unloading destroys its roots.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }
    public enum UnloadSceneOptions { None, UnloadAllEmbeddedSceneObjects }

    public struct Scene : IEquatable<Scene>
    {
        internal int handle;
        public string name { get; internal set; }
        /// <summary>
        /// The path is always built from the name under Assets/Scenes, while Unity reports the
        /// scene asset's real project path.
        /// </summary>
        public string path => name == null ? null : $"Assets/Scenes/{name}.unity";
        public int buildIndex => SceneManager.BuildIndex(name);
        public bool isLoaded { get { int h = handle; return name != null && SceneManager.Loaded.Any(s => s.handle == h); } }
        public bool IsValid() => name != null;
        public int rootCount => GetRootGameObjects().Length;

        public GameObject[] GetRootGameObjects()
        {
            int h = handle;
            return EngineLoop.LiveObjects().Where(g => g.transform.parent == null && g.sceneRef.handle == h).ToArray();
        }

        public bool Equals(Scene other) => handle == other.handle;
        public override bool Equals(object obj) => obj is Scene s && Equals(s);
        public override int GetHashCode() => handle;
        public static bool operator ==(Scene a, Scene b) => a.handle == b.handle;
        public static bool operator !=(Scene a, Scene b) => a.handle != b.handle;
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> Builders = new();
        internal static readonly List<Scene> Loaded = new();
        static int _nextHandle = 1;
        static Scene _active;
        static Scene? _building;
        internal static readonly Scene DontDestroyOnLoadScene = new Scene { name = "DontDestroyOnLoad", handle = -1 };

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;

        /// <summary>The start registers how each scene is built; the order is the build index.</summary>
        public static void Register(string name, Action build)
        {
            Builders.RemoveAll(b => b.name == name);
            Builders.Add((name, build));
        }

        internal static int BuildIndex(string name) => Builders.FindIndex(b => b.name == name);

        internal static Scene SceneForNewObjects
        {
            get
            {
                if (_building.HasValue) return _building.Value;
                if (!_active.IsValid()) _active = NewScene("Untitled");
                return _active;
            }
        }

        static Scene NewScene(string name)
        {
            var s = new Scene { name = name, handle = _nextHandle++ };
            Loaded.Add(s);
            return s;
        }

        public static int sceneCount => Loaded.Count;
        public static int sceneCountInBuildSettings => Builders.Count;
        public static Scene GetActiveScene() => SceneForNewObjects;
        public static Scene GetSceneAt(int index) => Loaded[index];
        public static Scene GetSceneByName(string name) => Loaded.FirstOrDefault(s => s.name == name);
        public static Scene GetSceneByPath(string path) => Loaded.FirstOrDefault(s => s.path == path);
        public static Scene GetSceneByBuildIndex(int index) => Loaded.FirstOrDefault(s => s.buildIndex == index);

        public static bool SetActiveScene(Scene scene)
        {
            if (!scene.isLoaded) return false;
            var old = _active;
            _active = scene;
            activeSceneChanged?.Invoke(old, scene);
            return true;
        }

        static string NameOf(int buildIndex) => Builders[buildIndex].name;

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(int buildIndex) => LoadScene(NameOf(buildIndex), LoadSceneMode.Single);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Load(sceneName, mode);

        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int buildIndex) => LoadSceneAsync(NameOf(buildIndex), LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int buildIndex, LoadSceneMode mode) => LoadSceneAsync(NameOf(buildIndex), mode);

        /// <summary>
        /// The scene is built in full before this returns, and the operation is already done, while
        /// Unity loads over later frames.
        /// </summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new AsyncOperation { isDone = false };
            Load(sceneName, mode);
            op.Complete();
            return op;
        }

        static void Load(string sceneName, LoadSceneMode mode)
        {
            var builder = Builders.FirstOrDefault(b => b.name == sceneName || b.name.EndsWith("/" + sceneName));
            if (builder.build == null)
            {
                Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            if (mode == LoadSceneMode.Single)
                foreach (var s in Loaded.ToArray()) Unload(s);
            var scene = NewScene(builder.name);
            var previous = _building;
            _building = scene;
            try { EngineLoop.Build(builder.build); }
            finally { _building = previous; }
            if (mode == LoadSceneMode.Single || !_active.IsValid()) _active = scene;
            sceneLoaded?.Invoke(scene, mode);
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName) => UnloadSceneAsync(GetSceneByName(sceneName));
        public static AsyncOperation UnloadSceneAsync(int buildIndex) => UnloadSceneAsync(GetSceneByBuildIndex(buildIndex));
        public static AsyncOperation UnloadSceneAsync(Scene scene, UnloadSceneOptions options) => UnloadSceneAsync(scene);

        /// <summary>
        /// The scene is destroyed at once here, even when it is the only scene loaded, while Unity
        /// unloads over later frames and refuses to unload the last loaded scene.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(Scene scene)
        {
            if (!scene.isLoaded) return null;
            Unload(scene);
            return new AsyncOperation();
        }

        static void Unload(Scene scene)
        {
            var roots = scene.GetRootGameObjects();
            Loaded.RemoveAll(s => s.handle == scene.handle);
            foreach (var root in roots) EngineLoop.DestroyNow(root);
            if (_active == scene) _active = Loaded.FirstOrDefault();
            sceneUnloaded?.Invoke(scene);
        }

        internal static void Reset()
        {
            Loaded.Clear();
            _active = default;
            _building = null;
            sceneLoaded = null;
            sceneUnloaded = null;
            activeSceneChanged = null;
        }
    }
}
