/*
 * Maps the scene onto a fixed grid of cells and keeps several per-cell layers in step: an area
 * type layer painted from inspector rectangles, a static blocked layer, occupant layers for
 * gridables and placeables, and the region system's occlusion. EnsureInitialized builds every
 * layer lazily, and each public getter runs it first; the placement methods call it too. Placing
 * goes through Occupy, which first releases whatever cells the gridable held, so moving an object
 * never leaves old cells behind. Release sets each freed cell's occlusion back to its static
 * blocked value. The cell lists kept in _occupiedCells let removal work without recomputing the
 * footprint from a pivot.
 */
using System;
using System.Collections.Generic;
using Bhik95.Grids;
using Quatabex.AI;
using Quatabex.Utility;
using UnityEngine;
using RegionSystemType = Bhik95.RegionSystem.RegionSystem;

namespace Quatabex.Core
{
    /// <summary>
    /// The grid of the scene: converts between world positions and cells, knows the area type of each cell, which
    /// cells are blocked (scenery, walls) and which gridable or placeable occupies each cell, and keeps the region
    /// system (reachability between free cells) in sync with it.
    /// </summary>
    public class World : SingletonFindableMonobehavior<World>
    {
        /// <summary>
        /// A rectangle of cells. min (2,3) with size (2,1) covers cells (2,3) and (3,3).
        /// </summary>
        [Serializable]
        public class GridArea
        {
            public AreaType areaType = AreaType.ShopFloor;
            [Tooltip("Lower-left cell of the rectangle.")]
            public Vector2Int min;
            public Vector2Int size = Vector2Int.one;
        }

        /// <summary>Where NPCs that are not in the scene are parked.</summary>
        public static Vector3 npcHidingSpot = new Vector3(-1000f, -1000f, 0f);

        /// <summary>
        /// lowerLeftCorner and cellSize go to the coordinate converter. gridSize is clamped to at
        /// least one cell per axis when the grids are built.
        /// </summary>
        [Header("Grid")]
        [SerializeField] private Vector2 lowerLeftCorner = new Vector2(-32f, -32f);
        [SerializeField] private Vector2Int gridSize = new Vector2Int(64, 64);
        [SerializeField] private Vector2 cellSize = Vector2.one;

        [Header("Areas")]
        [SerializeField] private AreaType defaultAreaType = AreaType.ShopFloor;
        [Tooltip("Rectangles of cells and their area type, applied in order over the default.")]
        [SerializeField] private List<GridArea> areas = new List<GridArea>();
        [Tooltip("Rectangles of cells that are always blocked (walls, counters); their area type is ignored.")]
        [SerializeField] private List<GridArea> blockedAreas = new List<GridArea>();
        [Tooltip("Area types where nothing may be placed.")]
        [SerializeField] private List<AreaType> nonPlaceableAreaTypes = new List<AreaType> { AreaType.Checkout };

        /// <summary>
        /// Awake copies this into the static npcHidingSpot, so once this object wakes the scene's
        /// value replaces the default.
        /// </summary>
        [Header("NPCs")]
        [SerializeField] private Vector3 hidingSpot = new Vector3(-1000f, -1000f, 0f);

        private GridXZCoordinateConverter _coordinateConverter;
        private RegionSystemType _regionSystem;
        private BasicGridXZ<AreaType> _areaTypeGrid;
        private BasicGridXZ<Placeable> _placeablesGrid;
        private BasicGridXZ<Gridable> _gridablesGrid;
        /// <summary>
        /// True for cells inside blockedAreas. These cells stay occluded in the region system even
        /// after an occupant leaves them.
        /// </summary>
        private bool[,] _staticBlocked;
        /// <summary>
        /// Holds the cells each registered gridable was written to, only those inside the grid.
        /// Release clears exactly these.
        /// </summary>
        private readonly Dictionary<Gridable, List<Vector2Int>> _occupiedCells = new Dictionary<Gridable, List<Vector2Int>>();

        /// <summary>
        /// Each getter initializes first, so callers that run before Awake still get built grids.
        /// </summary>
        public GridXZCoordinateConverter CoordinateConverter
        {
            get
            {
                EnsureInitialized();
                return _coordinateConverter;
            }
        }

        public RegionSystemType RegionSystem
        {
            get
            {
                EnsureInitialized();
                return _regionSystem;
            }
        }

        public IGridXZ<AreaType> AreaTypeGrid
        {
            get
            {
                EnsureInitialized();
                return _areaTypeGrid;
            }
        }

        /// <summary>The placeable occupying each cell, null where there is none.</summary>
        public BasicGridXZ<Placeable> PlaceablesGrid
        {
            get
            {
                EnsureInitialized();
                return _placeablesGrid;
            }
        }

        /// <summary>
        /// Publishes the hiding spot, then initializes. EnsureInitialized does nothing here if a
        /// gridable already triggered it.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            npcHidingSpot = hidingSpot;
            EnsureInitialized();
        }

        // Gridables can register before this object's Awake (they find it through Instance), so the grids are built
        // on first use.
        private void EnsureInitialized()
        {
            // The converter doubles as the built flag, since all the grids are made in the same
            // call that sets it.
            if (_coordinateConverter != null)
            {
                return;
            }

            // A zero or negative dimension becomes 1. For example, gridSize (0, 64) builds a 1 by
            // 64 grid.
            Vector2Int size = new Vector2Int(Mathf.Max(1, gridSize.x), Mathf.Max(1, gridSize.y));
            _coordinateConverter = new GridXZCoordinateConverter(lowerLeftCorner, size, cellSize);
            _areaTypeGrid = new BasicGridXZ<AreaType>(size, defaultAreaType);
            _placeablesGrid = new BasicGridXZ<Placeable>(size);
            _gridablesGrid = new BasicGridXZ<Gridable>(size);
            _staticBlocked = new bool[size.x, size.y];
            _regionSystem = new RegionSystemType(size);

            // Areas are painted in list order, so where two rectangles overlap, the later one's
            // type wins.
            foreach (GridArea area in areas)
            {
                foreach (Vector2Int cell in CellsOf(area))
                {
                    _areaTypeGrid[cell] = area.areaType;
                }
            }

            // Blocked rectangles mark the static layer and occlude the region system. Their
            // areaType is never written to the area type grid.
            foreach (GridArea area in blockedAreas)
            {
                foreach (Vector2Int cell in CellsOf(area))
                {
                    _staticBlocked[cell.x, cell.y] = true;
                    _regionSystem.SetOcclusion(cell, true);
                }
            }
        }

        /// <summary>
        /// Yields the rectangle's cells column by column and skips any outside the grid. A null
        /// area, or a zero or negative size, yields nothing.
        /// </summary>
        private IEnumerable<Vector2Int> CellsOf(GridArea area)
        {
            if (area == null)
            {
                yield break;
            }
            for (int x = area.min.x; x < area.min.x + area.size.x; x++)
            for (int y = area.min.y; y < area.min.y + area.size.y; y++)
            {
                var cell = new Vector2Int(x, y);
                if (_areaTypeGrid.IsWithinBounds(cell))
                {
                    yield return cell;
                }
            }
        }

        /// <summary>Whether the cell is inside the grid and neither blocked nor occupied.</summary>
        public bool IsCellFree(Vector2Int gridPosition)
        {
            EnsureInitialized();
            // Region occlusion is true for static blocks and for occupied cells alike, so this one
            // lookup covers both.
            return _areaTypeGrid.IsWithinBounds(gridPosition) && !_regionSystem.GetOcclusionValue(gridPosition);
        }

        /// <summary>Whether the placeable fits with its pivot on the given cell (cells it already occupies count as free).</summary>
        public PlaceableResult CanPlace(Placeable placeable, Vector2Int pivotGridPosition, bool sendErrorMessages = false)
        {
            // Checks each footprint cell in this order: out of bounds, statically blocked, held by
            // another gridable, non-placeable area type. The first failing cell decides the result
            // and stops the scan. Comparing the occupant with the placeable itself lets an already
            // placed object test a position that overlaps its own cells.
            EnsureInitialized();
            PlaceableResult result = PlaceableResult.CanPlace;

            foreach (Vector2Int cell in placeable.GetOccupiedCells(pivotGridPosition))
            {
                if (!_areaTypeGrid.IsWithinBounds(cell))
                {
                    result = PlaceableResult.OutOfBounds;
                    break;
                }
                if (_staticBlocked[cell.x, cell.y])
                {
                    result = PlaceableResult.Blocked;
                    break;
                }
                Gridable occupant = _gridablesGrid[cell];
                if (occupant && occupant != placeable)
                {
                    result = PlaceableResult.Occupied;
                    break;
                }
                if (nonPlaceableAreaTypes.Contains(_areaTypeGrid[cell]))
                {
                    result = PlaceableResult.WrongAreaType;
                    break;
                }
            }

            if (sendErrorMessages && result != PlaceableResult.CanPlace)
            {
                Debug.Log($"[World]: {placeable.name} cannot be placed at {pivotGridPosition}: {result}.");
            }
            return result;
        }

        /// <summary>Registers the placeable on the cells under its current position. Returns whether it was placed.</summary>
        public bool Place(Placeable placeable, bool force = false)
        {
            EnsureInitialized();
            // The pivot comes from the object's current world position, so the object has to be
            // moved before Place is called.
            Vector2Int pivot = placeable.CenterWorldPos2Pivot(placeable.transform.position, _coordinateConverter);
            // A forced placement skips every check, but Occupy still drops any cells outside the
            // grid.
            if (!force && CanPlace(placeable, pivot) != PlaceableResult.CanPlace)
            {
                return false;
            }

            Occupy(placeable, pivot);
            return true;
        }

        /// <summary>Registers a gridable (placeable or fixed scenery) on the cells under its current position.</summary>
        public void PlaceGridable(Gridable gridable)
        {
            // Placeables are placed by force, so registering them never fails.
            if (gridable is Placeable placeable)
            {
                Place(placeable, force: true);
                return;
            }

            EnsureInitialized();
            Occupy(gridable, gridable.CenterWorldPos2Pivot(gridable.transform.position, _coordinateConverter));
        }

        /// <summary>
        /// Frees the cells of the gridable. Fixed scenery (gridables that are not placeables) is only removed when forced.
        /// </summary>
        public bool RemoveGridable(Gridable gridable, bool forceRemove = false)
        {
            // An unregistered gridable returns false without touching any cell; this includes one
            // that was already removed.
            if (gridable is null || !_occupiedCells.ContainsKey(gridable))
            {
                return false;
            }
            if (!forceRemove && !(gridable is Placeable))
            {
                return false;
            }

            Release(gridable);
            return true;
        }

        private void Occupy(Gridable gridable, Vector2Int pivot)
        {
            // Releasing first makes re-placing a move: the old cells are freed before the new
            // footprint is written.
            Release(gridable);

            var cells = new List<Vector2Int>();
            foreach (Vector2Int cell in gridable.GetOccupiedCells(pivot))
            {
                // Footprint cells outside the grid are left out rather than failing the placement.
                if (!_gridablesGrid.IsWithinBounds(cell))
                {
                    continue;
                }
                _gridablesGrid[cell] = gridable;
                // A gridable that is not a placeable writes null here, which clears any placeable
                // entry for the cell.
                _placeablesGrid[cell] = gridable as Placeable;
                _regionSystem.SetOcclusion(cell, true);
                cells.Add(cell);
            }

            // gridPosition keeps the pivot even when some footprint cells were dropped.
            gridable.gridPosition = pivot;
            _occupiedCells[gridable] = cells;
        }

        private void Release(Gridable gridable)
        {
            if (!_occupiedCells.TryGetValue(gridable, out List<Vector2Int> cells))
            {
                return;
            }

            foreach (Vector2Int cell in cells)
            {
                // Skips cells now owned by another gridable, for example one forced onto them
                // later, so that gridable's entry and occlusion stay as they are.
                if (!ReferenceEquals(_gridablesGrid[cell], gridable))
                {
                    continue;
                }
                _gridablesGrid[cell] = null;
                _placeablesGrid[cell] = null;
                // A freed cell inside a blocked rectangle stays occluded, because occlusion
                // returns to its static value.
                _regionSystem.SetOcclusion(cell, _staticBlocked[cell.x, cell.y]);
            }
            _occupiedCells.Remove(gridable);
        }
    }
}
