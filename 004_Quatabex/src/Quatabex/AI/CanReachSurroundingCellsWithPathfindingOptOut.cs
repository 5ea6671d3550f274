using Quatabex.Core;
using UnityEngine;

namespace Quatabex.AI
{
    /// <summary>
    /// Whether an agent can walk up to a target: true when one of the free cells around the target lies in the
    /// agent's region of the grid. Without a grid to search (no World in the scene, or a position off it) the check
    /// opts out of pathfinding and lets the agent try.
    /// </summary>
    public static class CanReachSurroundingCellsWithPathfindingOptOut
    {
        public static bool CheckAllSurrounding(Vector2 from, Vector2 to)
        {
            World world = World.Instance;
            if (!world || !world.CoordinateConverter.IsWorldPosWithinBounds(from) || !world.CoordinateConverter.IsWorldPosWithinBounds(to))
            {
                return true;
            }

            var regions = world.RegionSystem;
            Vector2Int start = world.CoordinateConverter.WorldToGrid(from);
            Vector2Int target = world.CoordinateConverter.WorldToGrid(to);
            for (int x = -1; x <= 1; x++)
            {
                for (int y = -1; y <= 1; y++)
                {
                    Vector2Int cell = target + new Vector2Int(x, y);
                    if ((x != 0 || y != 0) && regions.OcclusionGrid.IsWithinBounds(cell) && !regions.GetOcclusionValue(cell)
                        && regions.ArePositionsConnected(start, cell))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
