/*
 * Random selection from any sequence, either uniformly or in proportion to a per-element weight,
 * using a System.Random the caller supplies. Both methods check their arguments, turn the sequence
 * into an array at most once, and throw on empty input.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quatabex.Utility
{
    /// <summary>
    ///     Extension methods of IEnumerable 
    /// </summary>
    public static class IEnumerableExtensions
    {
        public static T RandomElementByWeight<T>(this IEnumerable<T> sequence, Func<T, float> weightFunction,
            System.Random random)
        {
            if (sequence == null)
            {
                throw new ArgumentNullException($"Parameter {nameof(sequence)} is expected to be non-null.");
            }

            if (weightFunction == null)
            {
                throw new ArgumentNullException($"Parameter {nameof(weightFunction)} is expected to be non-null.");
            }

            if (random == null)
            {
                throw new ArgumentNullException($"Parameter {nameof(random)} is expected to be non-null.");
            }

            // Arrays are used as they are; any other sequence is enumerated once into a new array
            // so it can be indexed and walked twice.
            T[] enumerable = sequence as T[] ?? sequence.ToArray();
            if (enumerable.Length == 0)
            {
                throw new ArgumentException($"Illegal operation: sequence has {enumerable.Length} elements.");
            }

            float[] weights = new float[enumerable.Length];
            float[] accumulatedWeights = new float[enumerable.Length];
            float lastAccumulatedWeight = 0.0f;
            float totalWeights = 0.0f;

            // Builds running totals: weights 1, 0, 3 give accumulated 1, 1, 4 and a total of 4.
            for (int i = 0; i < enumerable.Length; i++)
            {
                weights[i] = weightFunction.Invoke(enumerable[i]);
                accumulatedWeights[i] = weights[i] + lastAccumulatedWeight;
                lastAccumulatedWeight = accumulatedWeights[i];
                totalWeights += weights[i];
            }

            // If the weights sum to effectively zero, no element could be chosen, so this throws
            // instead.
            if (totalWeights < float.Epsilon)
            {
                throw new Exception(
                    "The weight function always returned 0. Are you sure this is an expected behavior?.");
            }

            // Scales a draw in [0, 1) up to [0, total).
            float randomWeightValue = Convert.ToSingle(random.NextDouble()) * totalWeights;

            for (int i = 0; i < enumerable.Length; i++)
            {
                // The first element with positive weight whose running total reaches the draw is
                // returned. With totals 1, 1, 4, a draw of 2.5 skips indices 0 and 1 and picks 2.
                // The weight check matters for weights 0, 1 and a draw of 0: without it, index 0's
                // total of 0 would match.
                if ((weights[i] <= float.Epsilon) || !(accumulatedWeights[i] >= randomWeightValue))
                {
                    continue;
                }

                return enumerable[i];
            }

            throw new Exception("This code should not be reachable.");
        }

        public static T RandomElement<T>(this IEnumerable<T> sequence, System.Random random)
        {
            if (sequence == null)
            {
                throw new ArgumentNullException($"Parameter {nameof(sequence)} is expected to be non-null.");
            }

            if (random == null)
            {
                throw new ArgumentNullException($"Parameter {nameof(random)} is expected to be non-null.");
            }

            T[] enumerable = sequence as T[] ?? sequence.ToArray();
            if (enumerable.Length == 0)
            {
                throw new ArgumentException($"Illegal operation: sequence has {enumerable.Length} elements.");
            }

            // Next(Length) returns an index from 0 to Length − 1 with equal chance.
            return enumerable[random.Next(enumerable.Length)];
        }
    }
}
