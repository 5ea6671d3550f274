/*
 * Easing curves that map a progress value x to an eased value, where 0 and 1 map to 0 and 1 up to
 * float rounding. A curve can be called directly, or a Type can be passed to Ease, which looks it
 * up in the functions table. In every family here the Out form equals 1 − In(1 − x), and most
 * InOut forms are piecewise, running In on 2x for the first half and the mirrored curve for the
 * second.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Utility
{
    // Adapted from https://easings.net/
    // It lists all the functions, one-by-one, 
    // according to its expectations. The only
    // function we added is the Linear. No transformation
    // is done to the input.
    public static class Easing
    {
        /// <summary>
        /// Quarter cosine wave that starts flat; x = 0.5 gives 1 − cos(π/4) ≈ 0.293.
        /// </summary>
        public static float InSine(float x)
        {
            return 1f - Mathf.Cos((x * Mathf.PI) / 2f);
        }

        public static float OutSine(float x)
        {
            return Mathf.Sin((x * Mathf.PI) / 2f);
        }

        /// <summary>
        /// Single half cosine wave, symmetric about (0.5, 0.5) rather than piecewise; x = 0.25
        /// gives about 0.146.
        /// </summary>
        public static float InOutSine(float x)
        {
            return -(Mathf.Cos(Mathf.PI * x) - 1f) / 2f;
        }
        
        public static float InQuad(float x)
        {
            return x * x;
        }

        public static float OutQuad(float x)
        {
            return 1f - (1f - x) * (1f - x);
        }

        /// <summary>
        /// The halves meet at x = 0.5, where 2·0.25 = 0.5 and 1 − 1²/2 = 0.5; over the second half
        /// −2x + 2 runs from 1 down to 0.
        /// </summary>
        public static float InOutQuad(float x)
        {
            if (x < 0.5)
            {
                return 2f * x * x;
            }

            return 1f - Mathf.Pow(-2f * x + 2f, 2f) / 2f;
        }

        public static float InCubic(float x)
        {
            return x * x * x;
        }

        public static float OutCubic(float x)
        {
            return 1f - Mathf.Pow(1f - x, 3f);
        }

        /// <summary>
        /// 4x³ is x³ evaluated at 2x and halved; x = 0.25 gives 4·0.015625 = 0.0625.
        /// </summary>
        public static float InOutCubic(float x)
        {
            if (x < 0.5f)
            {
                return 4 * x * x * x;
            }

            return 1f - Mathf.Pow(-2f * x + 2f, 3f) / 2f;
        }

        public static float InQuart(float x)
        {
            return x * x * x * x;
        }

        public static float OutQuart(float x)
        {
            return 1f - Mathf.Pow(1f - x, 4f);
        }

        public static float InOutQuart(float x)
        {
            if (x < 0.5)
            {
                return 8f * x * x * x * x;
            }

            return 1f - Mathf.Pow(-2f * x + 2f, 4f) / 2f;
        }

        public static float InQuint(float x)
        {
            return x * x * x * x * x;
        }

        public static float OutQuint(float x)
        {
            return 1f - Mathf.Pow(1f - x, 5f);
        }

        public static float InOutQuint(float x)
        {
            if (x < 0.5)
            {
                return 16f * x * x * x * x * x;
            }

            return 1f - Mathf.Pow(-2f * x + 2f, 5f) / 2f;
        }

        /// <summary>
        /// The explicit 0 case is needed because the formula gives 2^−10 ≈ 0.00098 at x = 0, not 0.
        /// </summary>
        public static float InExpo(float x)
        {
            return x == 0f ? 0f : Mathf.Pow(2, 10f * x - 10f);
        }

        /// <summary>
        /// Likewise the formula gives 1 − 2^−10 at x = 1, so 1 is returned directly.
        /// </summary>
        public static float OutExpo(float x)
        {
            return x == 1f ? 1f : 1f - Mathf.Pow(2f, -10f * x);
        }

        /// <summary>
        /// Both endpoints are pinned for the same reason; the halves meet at x = 0.5, where 2^0/2 =
        /// 0.5 and (2 − 2^0)/2 = 0.5.
        /// </summary>
        public static float InOutExpo(float x)
        {
            if (x == 0f)
            {
                return 0f;
            }

            if (x == 1f)
            {
                return 1f;
            }

            if (x < 0.5f)
            {
                return Mathf.Pow(2f, 20f * x - 10f) / 2f;
            }

            return (2f - Mathf.Pow(2f, -20f * x + 10f)) / 2f;
        }

        /// <summary>
        /// With |x| &gt; 1 the root argument goes negative and Mathf.Sqrt returns NaN.
        /// </summary>
        public static float InCirc(float x)
        {
            return 1f - Mathf.Sqrt(1f - Mathf.Pow(x, 2f));
        }

        public static float OutCirc(float x)
        {
            return Mathf.Sqrt(1f - Mathf.Pow(x - 1f, 2f));
        }

        public static float InOutCirc(float x)
        {
            if (x < 0.5f)
            {
                return (1f - Mathf.Sqrt(1f - Mathf.Pow(2f * x, 2f))) / 2f;
            }

            return (Mathf.Sqrt(1f - Mathf.Pow(-2f * x + 2f, 2f)) + 1f) / 2f;
        }

        /// <summary>
        /// c3 = c1 + 1 makes the value at x = 1 equal c3 − c1 = 1, while the −c1x² term pulls the
        /// curve below 0 early: x = 0.25 gives about 0.0422 − 0.1063 ≈ −0.064.
        /// </summary>
        public static float InBack(float x)
        {
            float c1 = 1.70158f;
            float c3 = c1 + 1f;
            return c3 * x * x * x - c1 * x * x;
        }

        /// <summary>
        /// Overshoots above 1 before settling: x = 0.75 gives 1 − 0.0422 + 0.1063 ≈ 1.064.
        /// </summary>
        public static float OutBack(float x)
        {
            float c1 = 1.70158f;
            float c3 = c1 + 1f;
            return 1f + c3 * Mathf.Pow(x - 1f, 3f) + c1 * Mathf.Pow(x - 1f, 2f);
        }

        /// <summary>
        /// c2 scales the constant by 1.525 for the half-length curves; at x = 0.5 both branches
        /// give exactly 0.5.
        /// </summary>
        public static float InOutBack(float x)
        {
            float c2 = 1.70158f * 1.525f;
            if (x < 0.5)
            {
                return (Mathf.Pow(2f * x, 2f) * ((c2 + 1f) * 2f * x - c2)) / 2f;
            }

            return (Mathf.Pow(2f * x - 2f, 2f) * ((c2 + 1f) * (x * 2f - 2f) + c2) + 2f) / 2f;
        }

        /// <summary>
        /// The sine argument advances by 2π every 0.3 in x. Endpoints are returned directly because
        /// the formula at x = 0 is a tiny nonzero value, not 0.
        /// </summary>
        public static float InElastic(float x)
        {
            const float c4 = (2f * Mathf.PI) / 3f;
            if (x == 0f)
            {
                return 0f;
            }

            if (x == 1f)
            {
                return 1f;
            }

            return -Mathf.Pow(2f, 10f * x - 10f) * Mathf.Sin((x * 10f - 10.75f) * c4);
        }

        public static float OutElastic(float x)
        {
            const float c4 = (2f * Mathf.PI) / 3f;
            if (x == 0f)
            {
                return 0f;
            }

            if (x == 1f)
            {
                return 1f;
            }

            return Mathf.Pow(2f, -10f * x) * Mathf.Sin((x * 10f - 0.75f) * c4) + 1f;
        }


        /// <summary>
        /// Here the sine argument advances by 2π every 0.225 in x, and the halves use 20x so each
        /// half decays over its own range.
        /// </summary>
        public static float InOutElastic(float x)
        {
            const float c5 = (2f * Mathf.PI) / 4.5f;
            if (x == 0f)
            {
                return 0f;
            }

            if (x == 1f)
            {
                return 1f;
            }

            if (x < 0.5f)
            {
                return -(Mathf.Pow(2f, 20f * x - 10f) * Mathf.Sin((20f * x - 11.125f) * c5)) / 2f;
            }

            return (Mathf.Pow(2f, -20f * x + 10f) * Mathf.Sin((20f * x - 11.125f) * c5)) / 2f + 1f;
        }


        public static float InBounce(float x)
        {
            return 1f - OutBounce(1f - x);
        }

        /// <summary>
        /// Four parabolic arcs, split at 1/d1, 2/d1 and 2.5/d1, each touching 1 at its edges and
        /// dipping at its centre to 0.75, 0.9375 and 0.984375. n1 equals d1², so the first arc
        /// reaches n1·(1/2.75)² = 1 exactly at its end.
        /// </summary>
        public static float OutBounce(float x)
        {
            const float n1 = 7.5625f;
            const float d1 = 2.75f;
            if (x < 1f / d1)
            {
                return n1 * x * x;
            }

            if (x < 2f / d1)
            {
                x -= 1.5f / d1;
                return n1 * x * x + 0.75f;
            }

            if (x < 2.5f / d1)
            {
                x -= 2.25f / d1;
                return n1 * x * x + 0.9375f;
            }
            x -= 2.625f / d1;
            return n1 * x * x + 0.984375f;
        }

        /// <summary>
        /// Both halves call OutBounce on a rescaled x and meet at 0.5, since each uses OutBounce(0)
        /// = 0 there.
        /// </summary>
        public static float InOutBounce(float x)
        {
            if (x < 0.5f)
            {
                return (1f - OutBounce(1f - 2f * x)) / 2f;
            }

            return (1f + OutBounce(2 * x - 1f)) / 2f;
        }

        public static float Linear(float x)
        {
            return x;
        }
        
        /// <summary>
        /// Each value matches a curve method of the same name, and the functions table maps every
        /// value to that method.
        /// </summary>
        public enum Type { InSine, OutSine, InOutSine, InQuad, OutQuad,
            InOutQuad, InCubic, OutCubic, InOutCubic, InQuart, OutQuart, 
            InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo, 
            InCirc, OutCirc, InOutCirc, InBack, OutBack, InOutBack, InElastic 
            , OutElastic, InOutElastic, InBounce, OutBounce, InOutBounce,
            Linear}

        /// <summary>
        /// Ease reads this table on each call, so an entry replaced here changes what Ease returns
        /// for that Type.
        /// </summary>
        public static Dictionary<Type, Func<float, float>> functions = new()
        {
            { Type.InSine, InSine },
            { Type.OutSine, OutSine },
            { Type.InOutSine, InOutSine },
            { Type.InQuad, InQuad },
            { Type.OutQuad, OutQuad },
            { Type.InOutQuad, InOutQuad },
            { Type.InCubic, InCubic },
            { Type.OutCubic, OutCubic },
            { Type.InOutCubic, InOutCubic },
            { Type.InQuart, InQuart },
            { Type.OutQuart, OutQuart },
            { Type.InOutQuart, InOutQuart },
            { Type.InQuint, InQuint },
            { Type.OutQuint, OutQuint },
            { Type.InOutQuint, InOutQuint },
            { Type.InExpo, InExpo },
            { Type.OutExpo, OutExpo },
            { Type.InOutExpo, InOutExpo },
            { Type.InCirc, InCirc },
            { Type.OutCirc, OutCirc },
            { Type.InOutCirc, InOutCirc },
            { Type.InBack, InBack },
            { Type.OutBack, OutBack },
            { Type.InOutBack, InOutBack },
            { Type.InElastic, InElastic },
            { Type.OutElastic, OutElastic },
            { Type.InOutElastic, InOutElastic },
            { Type.InBounce, InBounce },
            { Type.OutBounce, OutBounce },
            { Type.InOutBounce, InOutBounce },
            { Type.Linear, Linear },
        };

        /// <summary>
        /// A value outside the enum, such as a cast integer, leaves func null after TryGetValue,
        /// and the call then throws NullReferenceException.
        /// </summary>
        public static float Ease(float x, Type type)
        {
            functions.TryGetValue(type, out Func<float, float> func);
            return func!(x);
        }
    }
}
