// Stand-in for DOTween (not available here): tweens, sequences and their settings, advanced by the engine loop
// (scaled time, or unscaled with SetUpdate(true)), interpolated from the start value captured when they start playing.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum LoopType { Restart, Yoyo, Incremental }

    public abstract class Tween
    {
        public object target;
        public bool active { get; internal set; }

        internal float delay, duration, overshoot = Eases.DefaultOvershoot;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease;
        internal bool independentUpdate, autoKill = true, relative, started, complete;
        internal Sequence parent;
        internal float seqLocal = -1f;
        internal TweenCallback onComplete;
        float _delayElapsed, _elapsed;

        internal float FullDuration => duration <= 0f ? 0f : loops < 0 ? float.PositiveInfinity : duration * loops;

        /// <summary>Called once when the tween starts playing (after its delay): captures start values.</summary>
        internal abstract void Startup();
        /// <summary>Sets the values for a position inside one loop.</summary>
        internal abstract void Apply(int loop, float pos);

        internal virtual bool HasDeadTarget() => target is Object o && o == null;

        internal void Advance(float dt)
        {
            if (_delayElapsed < delay)
            {
                _delayElapsed += dt;
                if (_delayElapsed < delay) return;
                dt = _delayElapsed - delay;
                _delayElapsed = delay;
            }
            Goto(_elapsed + dt);
        }

        /// <summary>Goes to a time after the delay, counting all loops; fires OnComplete when it reaches the end.</summary>
        internal void Goto(float elapsed)
        {
            if (!started) { started = true; Startup(); }
            bool wasComplete = complete;
            float full = FullDuration;
            int loop;
            float pos;
            if (elapsed >= full)
            {
                elapsed = full;
                complete = true;
                loop = Math.Max(0, loops - 1);
                pos = duration;
            }
            else
            {
                complete = false;
                loop = (int)(elapsed / duration);
                pos = Math.Max(0f, elapsed - loop * duration);
            }
            _elapsed = elapsed;
            Apply(loop, pos);
            if (complete && !wasComplete) Fire(onComplete);
        }

        internal static void Fire(TweenCallback callback)
        {
            if (callback == null) return;
            try { callback(); }
            catch (Exception ex) { Debug.LogWarning("DOTween: an error inside a tween callback was taken care of: " + ex); }
        }

        internal virtual void KillNow() => active = false;
    }

    /// <summary>A tween of one value (or a shake/punch curve); the startup function captures the start and returns the setter of eased progress.</summary>
    public class Tweener : Tween
    {
        readonly Func<Tweener, Action<float>> _startup;
        Action<float> _apply;

        internal Tweener(float duration, object target, Func<Tweener, Action<float>> startup)
        {
            this.duration = duration;
            this.target = target;
            _startup = startup;
        }

        internal override void Startup() => _apply = _startup(this);

        internal override void Apply(int loop, float pos)
        {
            float p = duration <= 0f ? 1f : pos / duration;
            if (loopType == LoopType.Yoyo && loop % 2 == 1) p = 1f - p;
            float t = Eases.Evaluate(ease, p, overshoot);
            if (loopType == LoopType.Incremental) t += loop;
            _apply(t);
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<(Tween tween, float at)> _items = new();
        float _lastAt, _pos;
        int _loop;

        internal Sequence() => ease = Ease.Linear;

        internal void Add(Tween t, float at)
        {
            // DOTween logs an error when a tween added to a sequence is inactive, already nested
            // or the sequence itself; this stub drops such a tween without any message.
            if (t == null || !t.active || t.parent != null || t == this) return;
            t.parent = this;
            _items.Add((t, at));
            _lastAt = at;
            duration = Math.Max(duration, at + t.delay + t.FullDuration);
        }

        internal void Grow()
        {
            foreach (var (t, at) in _items) duration = Math.Max(duration, at + t.delay + t.FullDuration);
        }

        internal void AppendTween(Tween t) => Add(t, duration);
        internal void JoinTween(Tween t) => Add(t, _lastAt);

        internal void PrependTime(float interval)
        {
            for (int i = 0; i < _items.Count; i++) _items[i] = (_items[i].tween, _items[i].at + interval);
            _lastAt += interval;
            duration += interval;
        }

        internal override void Startup() { }

        internal override bool HasDeadTarget() => base.HasDeadTarget() || _items.Any(i => i.tween.HasDeadTarget());

        bool Backwards(int loop) => loopType == LoopType.Yoyo && loop % 2 == 1;

        internal override void Apply(int loop, float pos)
        {
            while (_loop < loop)
            {
                MoveTo(Backwards(_loop) ? 0f : duration);
                _loop++;
                if (loopType != LoopType.Yoyo) MoveTo(0f);
            }
            float p = duration <= 0f ? 1f : pos / duration;
            if (Backwards(loop)) p = 1f - p;
            MoveTo(Eases.Evaluate(ease, p, overshoot) * duration);
        }

        /// <summary>Moves the sequence's timeline to a time, updating the nested tweens in time order.</summary>
        void MoveTo(float to)
        {
            bool forward = to >= _pos;
            var order = forward ? _items.OrderBy(i => i.at) : _items.OrderByDescending(i => i.at + i.tween.delay + i.tween.FullDuration);
            foreach (var (t, at) in order.ToArray())
            {
                if (!active) return;
                float full = t.delay + t.FullDuration;
                float local = Math.Min(Math.Max(to - at, 0f), full);
                if (!t.started && to < at + t.delay) continue;
                if (t.started && local == t.seqLocal) continue;
                t.seqLocal = local;
                t.Goto(Math.Max(0f, local - t.delay));
            }
            _pos = to;
        }

        internal override void KillNow()
        {
            base.KillNow();
            foreach (var (t, _) in _items) t.KillNow();
        }
    }

    /// <summary>Runs the playing tweens once a frame, after Update.</summary>
    internal static class TweenManager
    {
        static readonly List<Tween> Tweens = new();
        static bool _hooked;

        internal static T Add<T>(T t) where T : Tween
        {
            if (!_hooked)
            {
                _hooked = true;
                EngineLoop.AfterUpdate += Update;
            }
            t.active = true;
            Tweens.Add(t);
            return t;
        }

        internal static IEnumerable<Tween> Playing() => Tweens.Where(t => t.active && t.parent == null).ToArray();

        static void Update()
        {
            foreach (var t in Tweens.ToArray())
            {
                if (!t.active || t.parent != null) continue;
                if (t.HasDeadTarget()) { t.KillNow(); continue; }
                try { t.Advance(t.independentUpdate ? Time.unscaledDeltaTime : Time.deltaTime); }
                catch (Exception ex)
                {
                    // As DOTween's safe mode: a tween whose target or setter fails is killed.
                    Debug.LogWarning("DOTween: a tween was killed after an error in its target or setter: " + ex.Message);
                    t.KillNow();
                    continue;
                }
                if (t.complete && t.autoKill) t.KillNow();
            }
            Tweens.RemoveAll(t => !t.active || t.parent != null);
        }
    }

    public static class DOTween
    {
        public static Ease defaultEaseType = Ease.OutQuad;

        static float F(float a, float b, float t) => a + (b - a) * t;
        static Vector2 V2(Vector2 a, Vector2 b, float t) => a + (b - a) * t;
        static Vector3 V3(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
        static Color C(Color a, Color b, float t) => a + (b - a) * t;

        /// <summary>A tween from the getter's value when it starts to endValue (start + endValue when relative).</summary>
        internal static Tweener Make<T>(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp, Func<T, T, T> add, object target = null)
            => TweenManager.Add(new Tweener(duration, target, tw =>
            {
                T start = getter();
                T end = tw.relative ? add(start, endValue) : endValue;
                return x => setter(lerp(start, end, x));
            }));

        internal static Tweener FloatTo(DOGetter<float> g, DOSetter<float> s, float end, float duration, object target = null)
            => Make(g, s, end, duration, F, (a, b) => a + b, target);
        internal static Tweener Vector2To(DOGetter<Vector2> g, DOSetter<Vector2> s, Vector2 end, float duration, object target = null)
            => Make(g, s, end, duration, V2, (a, b) => a + b, target);
        internal static Tweener Vector3To(DOGetter<Vector3> g, DOSetter<Vector3> s, Vector3 end, float duration, object target = null)
            => Make(g, s, end, duration, V3, (a, b) => a + b, target);
        internal static Tweener ColorTo(DOGetter<Color> g, DOSetter<Color> s, Color end, float duration, object target = null)
            => Make(g, s, end, duration, C, (a, b) => a + b, target);

        /// <summary>Tweens only the alpha of a color; r, g and b stay as they are at each step.</summary>
        internal static Tweener AlphaTo(DOGetter<Color> g, DOSetter<Color> s, float end, float duration, object target = null)
            => FloatTo(() => g().a, a => { var c = g(); c.a = a; s(c); }, end, duration, target);

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
            => FloatTo(getter, setter, endValue, duration);
        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
            => Make(getter, setter, endValue, duration, (a, b, t) => (int)Math.Round(a + (b - a) * t), (a, b) => a + b);
        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
            => Vector2To(getter, setter, endValue, duration);
        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
            => Vector3To(getter, setter, endValue, duration);
        public static Tweener To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
            => ColorTo(getter, setter, endValue, duration);
        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
            => AlphaTo(getter, setter, endValue, duration);

        public static Sequence Sequence() => TweenManager.Add(new Sequence());

        /// <summary>Kills the playing tweens and sequences whose target is this object; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            if (targetOrId == null) return 0;
            int n = 0;
            foreach (var t in TweenManager.Playing())
                if (ReferenceEquals(t.target, targetOrId)) { t.Kill(complete); n++; }
            return n;
        }

        public static int KillAll(bool complete = false)
        {
            int n = 0;
            foreach (var t in TweenManager.Playing()) { t.Kill(complete); n++; }
            return n;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t != null) { t.ease = ease; t.overshoot = Eases.DefaultOvershoot; }
            return t;
        }

        /// <summary>overshoot: Back overshoot, Elastic amplitude, or the number of flashes for Flash.</summary>
        public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween
        {
            // DOTween also has SetEase(ease, amplitude, period) for Elastic and Flash eases; this
            // stub has no period overload, so Elastic periods stay at 0.3 (0.45 for InOutElastic)
            // and Flash ignores period.
            if (t != null) { t.ease = ease; t.overshoot = overshoot; }
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            if (t != null) t.independentUpdate = isIndependentUpdate;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            if (t == null || t.started) return t;
            t.loops = loops == 0 ? 1 : loops < 0 ? -1 : loops;
            t.parent?.Grow();
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            if (t != null && !t.started) t.loopType = loopType;
            return t.SetLoops(loops);
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t != null && !t.started) t.delay = Math.Max(0f, delay);
            return t;
        }

        public static T SetRelative<T>(this T t) where T : Tween
        {
            if (t != null && !t.started) t.relative = true;
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            if (t != null) t.target = target;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null) t.onComplete = action;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            s?.AppendTween(t);
            return s;
        }

        public static Sequence Join(this Sequence s, Tween t)
        {
            s?.JoinTween(t);
            return s;
        }

        public static Sequence PrependInterval(this Sequence s, float interval)
        {
            s?.PrependTime(interval);
            return s;
        }
    }

    public static class TweenExtensions
    {
        /// <summary>Kills the tween (after sending it to its end when complete is true). Nested tweens are left to their sequence.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active || t.parent != null) return;
            if (complete && !t.complete && !float.IsInfinity(t.FullDuration))
            {
                try { t.Goto(t.FullDuration); }
                catch (Exception ex) { Debug.LogWarning("DOTween: " + ex.Message); }
            }
            t.KillNow();
        }

        /// <summary>A yield instruction that waits while the tween is active and not complete.</summary>
        public static CustomYieldInstruction WaitForCompletion(this Tween t) => t == null ? null : new WaitForCompletionInstruction(t);

        /// <summary>
        /// DOTween's WaitForCompletion returns a YieldInstruction from a coroutine it starts, and
        /// gives null with a logged warning for an inactive tween; this stub returns a
        /// CustomYieldInstruction, which for an inactive tween stops waiting at once.
        /// </summary>
        sealed class WaitForCompletionInstruction : CustomYieldInstruction
        {
            readonly Tween _tween;
            public WaitForCompletionInstruction(Tween tween) => _tween = tween;
            public override bool keepWaiting => _tween.active && !_tween.complete;
        }
    }
}
