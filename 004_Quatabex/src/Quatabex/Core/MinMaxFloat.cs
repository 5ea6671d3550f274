using System;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>A range of floats to draw random values from.</summary>
    [Serializable]
    public class MinMaxFloat
    {
        public float min;
        public float max;

        public MinMaxFloat() { }

        public MinMaxFloat(float min, float max)
        {
            this.min = min;
            this.max = max;
        }

        /// <summary>A uniform value between min and max (inclusive).</summary>
        public float GetRandomFloat() => UnityEngine.Random.Range(Mathf.Min(min, max), Mathf.Max(min, max));
    }
}
