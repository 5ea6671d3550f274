/*
 * Keeps a static name-to-area registry that enabled areas join and leave, so other code can look
 * an area up by name with TryGetArea, which falls back to searching the scene. The area is a
 * rectangle centered on the transform plus offset. GetWorldPositions walks it in cell-sized steps
 * and, when a World grid exists, snaps each point to a grid cell center and drops centers that
 * fall outside the rectangle.
 */
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A rectangle of the world known by name (e.g. to yarn commands), that hands out the grid cell centers inside it.
    /// </summary>
    public class NamedArea : MonoBehaviour, IArea
    {
        /// <summary>
        /// Shared by all instances and keyed by AreaName; when two enabled areas share a name, the
        /// one enabled last is registered.
        /// </summary>
        private static readonly Dictionary<string, NamedArea> Areas = new Dictionary<string, NamedArea>();

        [Header("Settings")]
        [Tooltip("Name used to find the area; the GameObject's name when empty.")]
        [SerializeField] private string areaName;
        [Tooltip("Size of the area in world units, centered on the transform (plus offset).")]
        [SerializeField] private Vector2 size = new Vector2(4f, 4f);
        [SerializeField] private Vector2 offset;
        [Tooltip("Cell size used when no World grid is present.")]
        [SerializeField] private Vector2 fallbackCellSize = Vector2.one;

        public string AreaName => string.IsNullOrEmpty(areaName) ? gameObject.name : areaName;

        public Rect WorldRect
        {
            get
            {
                Vector2 center = (Vector2)transform.position + offset;
                // Example: position (10, 5), no offset and size (4, 4) give a rect from (8, 3) to
                // (12, 7).
                return new Rect(center - size / 2f, size);
            }
        }

        private void OnEnable()
        {
            Areas[AreaName] = this;
        }

        private void OnDisable()
        {
            // Removes the entry only when it still points to this area, so disabling a same-named
            // duplicate does not unregister the other one.
            if (Areas.TryGetValue(AreaName, out var area) && area == this)
            {
                Areas.Remove(AreaName);
            }
        }

        public static bool TryGetArea(string name, out NamedArea area)
        {
            // Unity's bool check also rejects areas destroyed while still in the dictionary; the
            // scene search below returns the first active match.
            if (Areas.TryGetValue(name, out area) && area)
                return true;

            foreach (var candidate in FindObjectsOfType<NamedArea>())
            {
                if (candidate.AreaName == name)
                {
                    area = candidate;
                    return true;
                }
            }

            area = null;
            return false;
        }

        public bool Contains(Vector2 worldPosition)
        {
            return Inside(WorldRect, worldPosition);
        }

        public IEnumerable<Vector2> GetWorldPositions()
        {
            Rect rect = WorldRect;
            var world = SingletonFindableMonobehavior<World>.Instance;
            var converter = world ? world.CoordinateConverter : null;
            Vector2 cell = converter != null ? converter.CellSize : fallbackCellSize;
            // A zero or negative cell size would make the loops below never advance, so it yields
            // nothing instead.
            if (cell.x <= 0f || cell.y <= 0f)
                yield break;

            // Walk the cells from the lower-left corner; with a World grid, snap to its cell centers.
            for (float y = rect.yMin + cell.y / 2f; y < rect.yMax; y += cell.y)
            {
                // Example: xMin 8, xMax 12 and cell width 1 give x = 8.5, 9.5, 10.5 and 11.5.
                for (float x = rect.xMin + cell.x / 2f; x < rect.xMax; x += cell.x)
                {
                    var position = new Vector2(x, y);
                    if (converter != null)
                    {
                        // Snapping can move a point onto a cell center outside the rectangle,
                        // which the check below skips.
                        position = converter.GridCenterToWorld(converter.WorldToGrid(position, true), true);
                        if (!Inside(rect, position))
                            continue;
                    }
                    yield return position;
                }
            }
        }

        // Same test as Unity's Rect.Contains(Vector2): min inclusive, max exclusive.
        private static bool Inside(Rect rect, Vector2 point)
        {
            return point.x >= rect.xMin && point.x < rect.xMax && point.y >= rect.yMin && point.y < rect.yMax;
        }
    }
}
