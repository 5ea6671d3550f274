using System.Collections.Generic;
using Bhik95.Grids;
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Base class for anything that occupies grid cells but may not be pickable.
    /// </summary>
    public abstract class Gridable : MonoBehaviour
    {
        /// <summary>Grid position of the pivot cell (ex: bottom-left).</summary>
        public Vector2Int gridPosition;

        /// <summary>Size in cells.</summary>
        public Vector2Int size = Vector2Int.one;

        private void OnEnable()
        {
            SingletonFindableMonobehavior<World>.Instance.PlaceGridable(this);
        }

        private void OnDisable()
        {
        }

        /// <summary>Returns all grid cells occupied by this object given its pivot position.</summary>
        public IEnumerable<Vector2Int> GetOccupiedCells(Vector2Int pivotGridPosition)
        {
            for (int ix = 0; ix < size.x; ix++)
            for (int iy = 0; iy < size.y; iy++)
                yield return new Vector2Int(
                    pivotGridPosition.x + ix,
                    pivotGridPosition.y + iy);
        }

        /// <summary>Converts a world-space center position to the pivot grid cell.</summary>
        public Vector2Int CenterWorldPos2Pivot(Vector2 centerWorldPosition, GridXZCoordinateConverter coordinateConverter)
        {
            Vector2 pivotCenterWorldCoords = centerWorldPosition - coordinateConverter.CellSize*(size-Vector2.one) / 2;
            Vector2Int pivotCenterGridCoords = coordinateConverter.WorldToGrid(pivotCenterWorldCoords, true);
            return pivotCenterGridCoords;
        }
        /// <summary>Converts a pivot grid cell to the world-space center position.</summary>
        public Vector2 Pivot2CenterWorldPos(Vector2Int pivotGridPos, GridXZCoordinateConverter coordinateConverter)
        {
            Vector2 pivotCenterWorldCoords = coordinateConverter.GridCenterToWorld(pivotGridPos, true);
            Vector2 worldCenterWorldCoords = pivotCenterWorldCoords + coordinateConverter.CellSize*(size-Vector2.one) / 2;
            return worldCenterWorldCoords;
        }
    }
}
