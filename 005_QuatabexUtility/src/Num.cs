using UnityEngine;

namespace Quatabex.Utility
{
    public static class Num
    {
        #region Map

        /// <summary>
        /// Divides by in_max and clamps to 0..1: Map(5, 10) is 0.5, Map(15, 10) is 1.
        /// </summary>
        public static float Map(float x, float in_max)
        {
            return Mathf.Clamp(x / in_max, 0f, 1f);
        }


        public static float Map(float x, float inMin, float inMax)
        {
            return Mathf.Clamp((x - inMin) / (inMax - inMin), 0f, 1f);
        }


        /**
         * Function: Maps values from one range to another
         *
         * Param: x (value being interpolated)
         * Param: inVal (input min and max vector2 values)
         * Param: out_max (max value of output, min is always 0)
         *
         * Return: Output value
         */
        public static float Map(float x, Vector2 inVal, float out_max)
        {
            // inVal (2, 6), out_max 10 and x = 4 give 2 / 0.4 = 5.
            return Mathf.Clamp(
                (x - inVal.x) / ((inVal.y - inVal.x) / out_max),
                0f, out_max
            );
        }


        /**
        * Function: Maps values from one range to another
        *
        * Param: x (value being interpolated)
        * Param: inVal (input min and max vector2 values)
        * Param: outVal (output min and max vector2 values)
        *
        * Return: Output value
        */
        public static float Map(float x, Vector2 inVal, Vector2 outVal)
        {
            // x = 5, inVal (0, 10) and outVal (100, 200) give 150. Results are clamped to outVal.
            return Mathf.Clamp(
                outVal.x + (x - inVal.x) * (outVal.y - outVal.x) / (inVal.y - inVal.x),
                outVal.x,
                outVal.y
            );
        }

        #endregion
    }
}
