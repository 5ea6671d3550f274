using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The loading space of the delivery truck: a rectangle of grid cells whose lower-left cell holds the
    /// transform's position. Crates are spawned on its cells, and it counts the placeables inside it.
    /// </summary>
    public class TruckDeliveryArea : MonoBehaviour, IArea
    {
        [Header("Settings")]
        [SerializeField] private Vector2Int sizeInCells = new Vector2Int(2, 13);
        [Tooltip("Cell size used when the scene has no World grid.")]
        [SerializeField] private Vector2 fallbackCellSize = Vector2.one;

        /// <summary>Placeables currently standing in the truck (crates spawned here and not yet picked up).</summary>
        public int placablesInArea;

        /// <summary>
        /// The centres of the area's cells, row by row from the lower-left one.
        /// </summary>
        public IEnumerable<Vector2> GetWorldPositions()
        {
            var world = SingletonFindableMonobehavior<World>.Instance;
            var converter = world ? world.CoordinateConverter : null;
            Vector2 origin = transform.position;

            if (converter == null)
            {
                for (int y = 0; y < sizeInCells.y; y++)
                {
                    for (int x = 0; x < sizeInCells.x; x++)
                    {
                        yield return origin + Vector2.Scale(new Vector2(x + 0.5f, y + 0.5f), fallbackCellSize);
                    }
                }
                yield break;
            }

            Vector2Int originCell = converter.WorldToGrid(origin, true);
            for (int y = 0; y < sizeInCells.y; y++)
            {
                for (int x = 0; x < sizeInCells.x; x++)
                {
                    yield return converter.GridCenterToWorld(originCell + new Vector2Int(x, y), true);
                }
            }
        }
    }
}
