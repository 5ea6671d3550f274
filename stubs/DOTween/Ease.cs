// Stand-in for DOTween's Ease (not available here): the standard ease curves, evaluated on progress 0..1.
using System;

namespace DG.Tweening
{
    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, InCirc, OutCirc, InOutCirc,
        /// <summary>
        /// DOTween's Ease enum also has InFlash, OutFlash, InOutFlash and two internal members
        /// after Flash; this stub stops at Flash, so code using those names does not build against
        /// it.
        /// </summary>
        InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack, InBounce, OutBounce, InOutBounce, Flash
    }

    internal static class Eases
    {
        internal const float DefaultOvershoot = 1.70158f;
        const double Pi = Math.PI;

        /// <summary>Eased progress for t in 0..1; s is the Back overshoot, the Elastic amplitude or the Flash count.</summary>
        internal static float Evaluate(Ease ease, float time, float s)
        {
            double t = time;
            if (ease == Ease.Unset) ease = DOTween.defaultEaseType == Ease.Unset ? Ease.OutQuad : DOTween.defaultEaseType;
            switch (ease)
            {
                case Ease.Linear: return time;
                case Ease.InSine: return (float)(1 - Math.Cos(t * Pi / 2));
                case Ease.OutSine: return (float)Math.Sin(t * Pi / 2);
                case Ease.InOutSine: return (float)(-(Math.Cos(Pi * t) - 1) / 2);
                case Ease.InQuad: return (float)(t * t);
                case Ease.OutQuad: return (float)(1 - (1 - t) * (1 - t));
                case Ease.InOutQuad: return InOutPow(t, 2);
                case Ease.InCubic: return (float)(t * t * t);
                case Ease.OutCubic: return (float)(1 - Math.Pow(1 - t, 3));
                case Ease.InOutCubic: return InOutPow(t, 3);
                case Ease.InQuart: return (float)Math.Pow(t, 4);
                case Ease.OutQuart: return (float)(1 - Math.Pow(1 - t, 4));
                case Ease.InOutQuart: return InOutPow(t, 4);
                case Ease.InQuint: return (float)Math.Pow(t, 5);
                case Ease.OutQuint: return (float)(1 - Math.Pow(1 - t, 5));
                case Ease.InOutQuint: return InOutPow(t, 5);
                case Ease.InExpo: return t <= 0 ? 0f : (float)Math.Pow(2, 10 * t - 10);
                case Ease.OutExpo: return t >= 1 ? 1f : (float)(1 - Math.Pow(2, -10 * t));
                case Ease.InOutExpo:
                    if (t <= 0) return 0f;
                    if (t >= 1) return 1f;
                    return (float)(t < 0.5 ? Math.Pow(2, 20 * t - 10) / 2 : (2 - Math.Pow(2, -20 * t + 10)) / 2);
                case Ease.InCirc: return (float)(1 - Math.Sqrt(Math.Max(0, 1 - t * t)));
                case Ease.OutCirc: return (float)Math.Sqrt(Math.Max(0, 1 - (t - 1) * (t - 1)));
                case Ease.InOutCirc:
                    return (float)(t < 0.5
                        ? (1 - Math.Sqrt(Math.Max(0, 1 - 4 * t * t))) / 2
                        : (Math.Sqrt(Math.Max(0, 1 - Math.Pow(-2 * t + 2, 2))) + 1) / 2);
                case Ease.InBack: return (float)((s + 1) * t * t * t - s * t * t);
                case Ease.OutBack: { double u = t - 1; return (float)(1 + (s + 1) * u * u * u + s * u * u); }
                case Ease.InOutBack:
                {
                    double c = s * 1.525;
                    return (float)(t < 0.5
                        ? Math.Pow(2 * t, 2) * ((c + 1) * 2 * t - c) / 2
                        : (Math.Pow(2 * t - 2, 2) * ((c + 1) * (2 * t - 2) + c) + 2) / 2);
                }
                case Ease.InElastic: return 1f - Elastic(1 - t, s, 0.3);
                case Ease.OutElastic: return Elastic(t, s, 0.3);
                case Ease.InOutElastic:
                    return t < 0.5 ? (1f - Elastic(1 - 2 * t, s, 0.45)) / 2 : (1f + Elastic(2 * t - 1, s, 0.45)) / 2;
                case Ease.InBounce: return 1f - OutBounce(1 - t);
                case Ease.OutBounce: return OutBounce(t);
                case Ease.InOutBounce: return t < 0.5 ? (1f - OutBounce(1 - 2 * t)) / 2 : (1f + OutBounce(2 * t - 1)) / 2;
                case Ease.Flash: return Flash(t, s);
                default: return time;
            }
        }

        static float InOutPow(double t, int n) => (float)(t < 0.5 ? Math.Pow(2, n - 1) * Math.Pow(t, n) : 1 - Math.Pow(-2 * t + 2, n) / 2);

        static float Elastic(double t, double amplitude, double period)
        {
            if (t <= 0) return 0f;
            if (t >= 1) return 1f;
            double a = amplitude, shift;
            if (a < 1) { a = 1; shift = period / 4; }
            else shift = period / (2 * Pi) * Math.Asin(1 / a);
            return (float)(a * Math.Pow(2, -10 * t) * Math.Sin((t - shift) * 2 * Pi / period) + 1);
        }

        static float OutBounce(double t)
        {
            const double n = 7.5625, d = 2.75;
            if (t < 1 / d) return (float)(n * t * t);
            if (t < 2 / d) { t -= 1.5 / d; return (float)(n * t * t + 0.75); }
            if (t < 2.5 / d) { t -= 2.25 / d; return (float)(n * t * t + 0.9375); }
            t -= 2.625 / d;
            return (float)(n * t * t + 0.984375);
        }

        /// <summary>Goes to the end and back, once per flash: an odd count ends at the end value, an even one at the start.</summary>
        static float Flash(double t, double flashes)
        {
            // DOTween's Flash eases also read the ease period as a power that strengthens or
            // weakens the flashes over time; this stub has no period, so every flash rises or
            // falls at an even rate.
            int n = Math.Max(1, (int)Math.Round(flashes));
            if (t >= 1) return n % 2 == 1 ? 1f : 0f;
            if (t <= 0) return 0f;
            double seg = t * n;
            int k = Math.Min(n - 1, (int)seg);
            double f = seg - k;
            return (float)(k % 2 == 0 ? f : 1 - f);
        }
    }
}
