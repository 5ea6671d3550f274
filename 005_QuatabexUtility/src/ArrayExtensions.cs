/*
 * Extension methods that shuffle an array in place or pick a random element from it, each drawing
 * from a System.Random the caller passes in.
 */
using System;

namespace Quatabex.Utility
{
    public static class ArrayExtensions
    {
        public static void Shuffle<T>(this T[] array, System.Random rng)
        {
            int n = array.Length;
            while (n > 1)
            {
                // Fisher–Yates: k is drawn from [0, n) before n is decremented, then swapped into
                // slot n − 1, so slots are fixed one by one from the end.
                int k = rng.Next(n--);
                (array[n], array[k]) = (array[k], array[n]);
            }
        }
        
        public static (int, T) RandomWithNoConsecutiveDuplicates<T>(this T[] array, int previousIndex, Random rng)
        {
            if (array.Length == 0)
            {
                throw new ArgumentException("Cannot perform sampling from an array of length 0.");
            }

            if (array.Length == 1)
            {
                // A single element is returned even if it was the previous pick, since there is
                // nothing else to choose.
                return (0, array[0]);
            }

            int maxElegibleIndices = array.Length;

            if (previousIndex >= 0)
            {
                maxElegibleIndices -= 1;
            }

            // One fewer slot is drawn and results at or past previousIndex shift up by one, so the
            // previous index is skipped without retrying. Example: length 4, previousIndex 1 draws
            // 0..2, mapped to 0, 2, 3.
            int randomIndex = rng.Next(0, maxElegibleIndices);

            if (previousIndex >= 0)
            {
                if (randomIndex >= previousIndex)
                {
                    randomIndex += 1;
                }
            }
            return (randomIndex, array[randomIndex]);
        }
    }
}
