// Stand-in for the Unity player loop (Unity engine is not available here): it holds the live objects, sends the
// lifecycle messages, and runs frames of 1/30 s with fixed steps, coroutines, Invoke and end-of-frame destroys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        /// <summary>
        /// Each frame moves the clock on by exactly this much, however much real time passes. In
        /// Unity the frame time is measured and varies from frame to frame.
        /// </summary>
        public const float FrameTime = 1f / 30f;
        static readonly List<GameObject> Objects = new();
        static readonly List<MonoBehaviour> Behaviours = new();
        static readonly List<Object> DestroyQueue = new();
        static readonly List<(double due, bool scaled, Action action, object owner, string name)> Delays = new();
        static readonly Dictionary<(Type, string), MethodInfo> Methods = new();
        static int _buildDepth;
        static readonly List<GameObject> Built = new();
        static float _fixedAccumulator;

        /// <summary>Runs before each frame's scripts (input devices advance their per-frame state here).</summary>
        public static event Action BeforeFrame;
        /// <summary>Runs after each fixed step's FixedUpdate (the physics stand-in simulates here).</summary>
        public static event Action FixedStep;
        /// <summary>Runs after Update and the coroutines, before LateUpdate (tween stand-ins advance here).</summary>
        public static event Action AfterUpdate;
        /// <summary>Runs after the frame's Start calls, before Update (the event system handles pointer clicks here).</summary>
        public static event Action BeforeUpdate;

        public static bool MakingAsset { get; private set; }

        internal static void Register(GameObject go) => Objects.Add(go);
        internal static IEnumerable<GameObject> LiveObjects() => Objects.Where(g => !g.destroyed && !g.isAsset).ToArray();

        /// <summary>Objects made inside are assets (prefabs): in no scene, never awake; Instantiate makes live copies.</summary>
        public static T Asset<T>(Func<T> make)
        {
            bool was = MakingAsset;
            MakingAsset = true;
            try { return make(); }
            finally { MakingAsset = was; }
        }

        /// <summary>Objects made inside wake up together at the end, after their fields are set, as a loaded scene does.</summary>
        public static void Build(Action build)
        {
            _buildDepth++;
            try { build(); }
            finally
            {
                if (--_buildDepth == 0)
                {
                    var built = Built.ToArray();
                    Built.Clear();
                    // As a loaded scene does, Awake follows the script execution order, then the hierarchy
                    var roots = built.Where(g => g.activeInHierarchy && (g.transform.parent == null || !built.Contains(g.transform.parent.gameObject)));
                    foreach (var mb in roots.SelectMany(g => g.SelfAndDescendants()).Where(g => g.activeInHierarchy)
                                 .SelectMany(g => g.ComponentList.OfType<MonoBehaviour>()).OrderBy(Order).ToArray())
                        WakeBehaviour(mb);
                }
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (c is not MonoBehaviour mb) return;
            Behaviours.Add(mb);
            if (_buildDepth > 0) { if (!Built.Contains(c.gameObject)) Built.Add(c.gameObject); return; }
            if (c.gameObject.activeInHierarchy) WakeBehaviour(mb);
        }

        internal static void Wake(GameObject go)
        {
            foreach (var g in go.SelfAndDescendants().ToArray())
            {
                if (!g.activeInHierarchy) continue;
                foreach (var mb in g.ComponentList.OfType<MonoBehaviour>().ToArray()) WakeBehaviour(mb);
            }
        }

        static void WakeBehaviour(MonoBehaviour mb)
        {
            if (mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                Call(mb, "Awake");
            }
            if (mb.enabled && !mb.enableCalled && mb.gameObject.activeInHierarchy && !mb.destroyed)
            {
                mb.enableCalled = true;
                Call(mb, "OnEnable");
            }
        }

        static void Sleep(MonoBehaviour mb)
        {
            if (!mb.enableCalled) return;
            mb.enableCalled = false;
            Call(mb, "OnDisable");
        }

        internal static void ActivationChanged(GameObject go, bool active)
        {
            if (active)
            {
                if (_buildDepth > 0) Built.Add(go);
                else Wake(go);
                return;
            }
            foreach (var g in go.SelfAndDescendants().ToArray())
                foreach (var mb in g.ComponentList.OfType<MonoBehaviour>().ToArray())
                {
                    foreach (var co in mb.Coroutines.ToArray()) co.Stop();
                    Sleep(mb);
                }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b is not MonoBehaviour mb || b.destroyed || !b.gameObject.activeInHierarchy) return;
            if (_buildDepth > 0) { Built.Add(b.gameObject); return; }
            if (b.enabled) WakeBehaviour(mb);
            else Sleep(mb);
        }

        internal static void QueueDestroy(Object obj)
        {
            if (obj.destroyQueued) return;
            obj.destroyQueued = true;
            DestroyQueue.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.destroyed) return;
            switch (obj)
            {
                case GameObject go:
                {
                    var gos = go.SelfAndDescendants().Reverse().ToArray();
                    // As Unity does, the whole hierarchy is disabled before any of it is destroyed: a component's
                    // OnDisable still sees its siblings (a persistent object saving the state of the one next to it).
                    foreach (var mb in gos.SelectMany(g => g.ComponentList.OfType<MonoBehaviour>()).ToArray())
                    {
                        if (mb.destroyed) continue;
                        foreach (var co in mb.Coroutines.ToArray()) co.Stop();
                        Sleep(mb);
                    }
                    foreach (var g in gos)
                    {
                        foreach (var c in g.ComponentList.ToArray()) DestroyComponent(c);
                        g.destroyed = true;
                        Objects.Remove(g);
                    }
                    go.transform.parent?.Children.Remove(go.transform);
                    break;
                }
                case Transform t:
                    DestroyNow(t.gameObject);
                    break;
                case Component c:
                    DestroyComponent(c);
                    c.gameObject.RemoveComponent(c);
                    break;
                default:
                    if (obj is ScriptableObject so) { Call(so, "OnDisable"); Call(so, "OnDestroy"); ScriptableObject.Live.Remove(so); }
                    obj.destroyed = true;
                    break;
            }
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is MonoBehaviour mb)
            {
                foreach (var co in mb.Coroutines.ToArray()) co.Stop();
                Sleep(mb);
                if (mb.awoken) Call(mb, "OnDestroy");
                Behaviours.Remove(mb);
                CancelDelays(mb, null);
            }
            c.destroyed = true;
        }

        /// <summary>Runs an action after a delay in scaled game time (Invoke, Destroy with a delay).</summary>
        public static void Delay(float seconds, Action action, object owner = null, string name = null)
            => Delays.Add((Time.time + seconds, true, action, owner, name));

        internal static void CancelDelays(object owner, string name)
            => Delays.RemoveAll(d => d.owner == owner && (name == null || d.name == name));

        internal static bool HasDelay(object owner, string name) => Delays.Any(d => d.owner == owner && (name == null || d.name == name));

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (Methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
            return Methods[(type, name)] = m;
        }

        /// <summary>Sends a message as Unity does: the most derived method of that name, public or not; exceptions are logged.</summary>
        public static object Call(object target, string method, object arg = null)
        {
            var m = FindMethod(target.GetType(), method);
            if (m == null) return null;
            try
            {
                var result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is System.Collections.IEnumerator e && target is MonoBehaviour mb) mb.StartCoroutine(e);
                return result;
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogException(ex.InnerException ?? ex);
                return null;
            }
        }

        static int Order(MonoBehaviour mb)
            => mb.GetType().GetCustomAttribute<DefaultExecutionOrder>(true)?.order ?? 0;

        static MonoBehaviour[] Running()
            => Behaviours.Where(b => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy).OrderBy(Order).ToArray();

        /// <summary>Runs one frame of 1/30 s real time.</summary>
        public static void Frame()
        {
            Time.Advance(FrameTime);
            BeforeFrame?.Invoke();
            foreach (var mb in Running().Where(b => !b.started))
            {
                mb.started = true;
                Call(mb, "Start");
            }
            _fixedAccumulator += Time.deltaTime;
            // The accumulator runs as many fixed steps as it holds, with no cap; Unity limits how
            // many fixed steps a frame can catch up through Time.maximumDeltaTime. For example, if
            // each frame adds 1/30 s and fixedDeltaTime is 0.02 s, three frames run about 1, 2 and
            // 2 steps: 0.0333 leaves 0.0133, then 0.0467 leaves 0.0067, then 0.04 leaves about 0.
            while (_fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
            {
                _fixedAccumulator -= Time.fixedDeltaTime;
                Time.InFixedStep = true;
                foreach (var mb in Running().Where(b => b.started)) Call(mb, "FixedUpdate");
                FixedStep?.Invoke();
                Time.InFixedStep = false;
                Coroutine.ResumeAll(Coroutine.Phase.FixedUpdate);
            }
            BeforeUpdate?.Invoke();
            foreach (var mb in Running().Where(b => b.started)) Call(mb, "Update");
            Coroutine.ResumeAll(Coroutine.Phase.Update);
            foreach (var d in Delays.Where(d => d.due <= (d.scaled ? Time.time : Time.unscaledTime)).ToArray())
            {
                if (!Delays.Remove(d)) continue;
                try { d.action(); } catch (Exception ex) { Debug.LogException(ex); }
            }
            AfterUpdate?.Invoke();
            foreach (var mb in Running().Where(b => b.started)) Call(mb, "LateUpdate");
            Application.BeforeRender();
            Coroutine.ResumeAll(Coroutine.Phase.EndOfFrame);
            while (DestroyQueue.Count > 0)
            {
                var queued = DestroyQueue.ToArray();
                DestroyQueue.Clear();
                foreach (var o in queued) DestroyNow(o);
            }
        }

        /// <summary>Runs frames for the given seconds of real time.</summary>
        public static void Run(float seconds)
        {
            int frames = Mathf.RoundToInt(seconds / FrameTime);
            for (int i = 0; i < frames; i++) Frame();
        }

        /// <summary>Destroys every object, asset and pending action, for a fresh start (tests).</summary>
        public static void Reset()
        {
            foreach (var go in Objects.Where(g => g.transform.parent == null).ToArray()) DestroyNow(go);
            Objects.Clear();
            Behaviours.Clear();
            DestroyQueue.Clear();
            Delays.Clear();
            Built.Clear();
            _buildDepth = 0;
            _fixedAccumulator = 0;
            Coroutine.All.Clear();
            Time.ResetClock();
            Application.QuitRequested = false;
            SceneManagement.SceneManager.Reset();
        }
    }
}
