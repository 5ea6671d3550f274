// Stand-in for UnityEngine's Random (Unity engine is not available here).
namespace UnityEngine
{
    public static class Random
    {
        private static System.Random s_Rng = new System.Random();

        // Restarts the sequence: the same seed gives the same values afterwards.
        public static void InitState(int seed) => s_Rng = new System.Random(seed);

        // A float in [0, 1], both ends included.
        public static float value => (float)(s_Rng.Next(0, 16777217) / 16777216.0);

        // A float in [minInclusive, maxInclusive].
        public static float Range(float minInclusive, float maxInclusive) =>
            minInclusive + (maxInclusive - minInclusive) * value;

        // An int in [minInclusive, maxExclusive); min when both are equal. With max below min the
        // range is (max, min], as in Unity.
        public static int Range(int minInclusive, int maxExclusive)
        {
            if (minInclusive == maxExclusive) return minInclusive;
            if (minInclusive < maxExclusive) return (int)s_Rng.NextInt64(minInclusive, maxExclusive);
            return (int)((long)minInclusive - s_Rng.NextInt64(0, (long)minInclusive - maxExclusive));
        }
    }
}
