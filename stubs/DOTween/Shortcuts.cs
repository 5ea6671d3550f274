// Stand-in for DOTween's shortcut extensions on engine types (not available here): Transform, RectTransform,
// SpriteRenderer, Material, and DOKill on any component. Each tween's target is the object it was called on.
using System;
using UnityEngine;
using Random = UnityEngine.Random;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration)
            => DOTween.Vector3To(() => t.position, v => t.position = v, endValue, duration, t);

        public static Tweener DOMoveY(this Transform t, float endValue, float duration)
            => DOTween.FloatTo(() => t.position.y, y => { var p = t.position; p.y = y; t.position = p; }, endValue, duration, t);

        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration)
            => DOTween.Vector3To(() => t.localPosition, v => t.localPosition = v, endValue, duration, t);

        public static Tweener DOLocalMoveY(this Transform t, float endValue, float duration)
            => DOTween.FloatTo(() => t.localPosition.y, y => { var p = t.localPosition; p.y = y; t.localPosition = p; }, endValue, duration, t);

        /// <summary>Moves by a delta, adding only its own change each step so that other moves on the same transform blend in.</summary>
        public static Tweener DOBlendableLocalMoveBy(this Transform t, Vector3 byValue, float duration)
            => TweenManager.Add(new Tweener(duration, t, tw =>
            {
                Vector3 applied = Vector3.zero;
                return x =>
                {
                    Vector3 now = byValue * x;
                    t.localPosition += now - applied;
                    applied = now;
                };
            }));

        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
            => DOTween.Vector3To(() => t.localScale, v => t.localScale = v, endValue, duration, t);

        public static Tweener DOScale(this Transform t, float endValue, float duration)
            => t.DOScale(new Vector3(endValue, endValue, endValue), duration);

        public static Tweener DOScaleY(this Transform t, float endValue, float duration)
            => DOTween.FloatTo(() => t.localScale.y, y => { var s = t.localScale; s.y = y; t.localScale = s; }, endValue, duration, t);

        /// <summary>Rotates to world euler angles along the shortest way on each axis.</summary>
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration)
            => TweenManager.Add(new Tweener(duration, t, tw =>
            {
                // DOTween's DORotate also takes a RotateMode, Fast by default, which likewise
                // turns the shortest way; this stub has no mode parameter, so the modes that turn
                // past 360 degrees or add to the current angles can't be chosen.
                Vector3 a = t.eulerAngles;
                Vector3 b = tw.relative ? a + endValue
                    : a + new Vector3(Shortest(endValue.x - a.x), Shortest(endValue.y - a.y), Shortest(endValue.z - a.z));
                return x => t.rotation = Quaternion.Euler(a + (b - a) * x);
            }));

        static float Shortest(float delta)
        {
            delta %= 360f;
            if (delta > 180f) delta -= 360f;
            if (delta < -180f) delta += 360f;
            return delta;
        }

        /// <summary>Punches the scale toward start + punch and back, swinging past the start (elasticity), ending at the start.</summary>
        public static Tweener DOPunchScale(this Transform t, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
            => TweenManager.Add(new Tweener(duration, t, tw =>
            {
                Vector3 start = t.localScale;
                int n = Math.Max(2, (int)(vibrato * duration));
                float e = Mathf.Clamp01(elasticity);
                return x =>
                {
                    if (x >= 1f || x <= 0f) { t.localScale = start; return; }
                    float seg = x * n;
                    int k = Math.Min(n - 1, (int)seg);
                    float amp = (n - k) / (float)n * (k % 2 == 0 ? 1f : -e);
                    t.localScale = start + punch * (amp * Mathf.Sin(Mathf.PI * (seg - k)));
                };
            }));

        /// <summary>Shakes the local position in random directions (in the xy plane), fading out, ending at the start.</summary>
        public static Tweener DOShakePosition(this Transform t, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f)
            => TweenManager.Add(new Tweener(duration, t, tw =>
            {
                Vector3 start = t.localPosition;
                int n = Math.Max(2, (int)(vibrato * duration));
                var points = new Vector3[n + 1];
                float angle = Random.Range(0f, 360f);
                for (int k = 1; k < n; k++)
                {
                    if (k > 1) angle += 180f + Random.Range(-randomness, randomness);
                    float r = angle * Mathf.Deg2Rad, fade = (n - k) / (float)n;
                    points[k] = new Vector3(Mathf.Cos(r), Mathf.Sin(r), 0f) * (strength * fade);
                }
                return x =>
                {
                    float seg = Mathf.Clamp01(x) * n;
                    int k = Math.Min(n - 1, (int)seg);
                    t.localPosition = start + points[k] + (points[k + 1] - points[k]) * (seg - k);
                };
            }));

        public static Tweener DOAnchorPos(this RectTransform t, Vector2 endValue, float duration)
            => DOTween.Vector2To(() => t.anchoredPosition, v => t.anchoredPosition = v, endValue, duration, t);

        public static Tweener DOSizeDelta(this RectTransform t, Vector2 endValue, float duration)
            => DOTween.Vector2To(() => t.sizeDelta, v => t.sizeDelta = v, endValue, duration, t);

        public static Tweener DOColor(this SpriteRenderer r, Color endValue, float duration)
            => DOTween.ColorTo(() => r.color, c => r.color = c, endValue, duration, r);

        public static Tweener DOFade(this SpriteRenderer r, float endValue, float duration)
            => DOTween.AlphaTo(() => r.color, c => r.color = c, endValue, duration, r);

        public static Tweener DOFloat(this Material m, float endValue, string property, float duration)
            => DOTween.FloatTo(() => m.GetFloat(property), v => m.SetFloat(property, v), endValue, duration, m);

        /// <summary>Kills the tweens whose target is this component; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);
    }
}
