/*
 * Manhattan distance, the sum of the absolute x and y differences, for integer grid cells and
 * float world positions. Example: (1, 2) to (4, 0) gives 3 + 2 = 5.
 */
using UnityEngine;

namespace Quatabex.Utility
{
    public static class Distances
    {
        public static int ManhattanDistance(Vector2Int gridPosition1, Vector2Int gridPosition2)
        {
            Vector2Int relativePosition = gridPosition2 - gridPosition1;
            return Mathf.Abs(relativePosition.x) + Mathf.Abs(relativePosition.y);
        }

        public static float ManhattanDistance(Vector2 worldPosition1, Vector2 worldPosition2)
        {
            Vector2 relativePosition = worldPosition2 - worldPosition1;
            return Mathf.Abs(relativePosition.x) + Mathf.Abs(relativePosition.y);
        }
    }
}
