// Stand-in for Bhik95's grid utilities (not available here): XZ grids (x and z here are the 2D game's x and y)
// and the converter between world positions and grid cells.
using System;
using UnityEngine;

namespace Bhik95.Grids
{
    public interface IGridXZ<T>
    {
        Vector2Int GridSize { get; }
        bool IsWithinBounds(int gridPositionX, int gridPositionZ);
        bool IsWithinBounds(Vector2Int gridPosition);
        T Get(Vector2Int gridPosition);
        T Get(int gridPositionX, int gridPositionZ);
        void Set(Vector2Int gridPosition, T value);
        void Set(int gridPositionX, int gridPositionZ, T value);
        T this[Vector2Int gridPosition] { get; set; }
    }

    /// <summary>A width × height array of values; out-of-bounds access throws.</summary>
    public class BasicGridXZ<T> : IGridXZ<T>
    {
        readonly T[,] _cells;

        public Vector2Int GridSize { get; }
        /// <summary>Counts the writes, so that caches over the grid know when to refresh.</summary>
        internal int Version { get; private set; }

        public BasicGridXZ(Vector2Int gridSize, T defaultValue = default)
        {
            if (gridSize.x < 0 || gridSize.y < 0) throw new ArgumentOutOfRangeException(nameof(gridSize));
            GridSize = gridSize;
            _cells = new T[gridSize.x, gridSize.y];
            if (!Equals(defaultValue, default(T)))
                for (int x = 0; x < gridSize.x; x++)
                    for (int z = 0; z < gridSize.y; z++) _cells[x, z] = defaultValue;
        }

        public bool IsWithinBounds(int gridPositionX, int gridPositionZ)
            => gridPositionX >= 0 && gridPositionZ >= 0 && gridPositionX < GridSize.x && gridPositionZ < GridSize.y;

        public bool IsWithinBounds(Vector2Int gridPosition) => IsWithinBounds(gridPosition.x, gridPosition.y);

        public T Get(int gridPositionX, int gridPositionZ)
        {
            Check(gridPositionX, gridPositionZ);
            return _cells[gridPositionX, gridPositionZ];
        }

        public T Get(Vector2Int gridPosition) => Get(gridPosition.x, gridPosition.y);

        public void Set(int gridPositionX, int gridPositionZ, T value)
        {
            Check(gridPositionX, gridPositionZ);
            _cells[gridPositionX, gridPositionZ] = value;
            Version++;
        }

        public void Set(Vector2Int gridPosition, T value) => Set(gridPosition.x, gridPosition.y, value);

        public T this[Vector2Int gridPosition] { get => Get(gridPosition); set => Set(gridPosition, value); }
        public T this[int gridPositionX, int gridPositionZ] { get => Get(gridPositionX, gridPositionZ); set => Set(gridPositionX, gridPositionZ, value); }

        void Check(int x, int z)
        {
            if (!IsWithinBounds(x, z)) throw new ArgumentOutOfRangeException($"Grid position ({x}, {z}) is outside the grid {GridSize}");
        }
    }

    /// <summary>Converts between world positions (x, y of the 2D game) and cells of a grid whose lower-left corner
    /// and cell size are given: cell (i, j) covers [corner + (i, j) * cellSize, corner + (i + 1, j + 1) * cellSize).</summary>
    public class GridXZCoordinateConverter
    {
        public Vector2 LowerLeftCorner { get; }
        public Vector2Int GridSize { get; }
        public Vector2 CellSize { get; }

        public GridXZCoordinateConverter(Vector2 lowerLeftCorner, Vector2Int gridSize, Vector2 cellSize)
        {
            LowerLeftCorner = lowerLeftCorner;
            GridSize = gridSize;
            CellSize = cellSize;
        }

        public Vector2 GetTopRightCorner() => LowerLeftCorner + CellSize * (Vector2)GridSize;

        public bool IsWorldPosWithinBounds(Vector2 worldPosition)
        {
            Vector2 topRight = GetTopRightCorner();
            return worldPosition.x >= LowerLeftCorner.x && worldPosition.y >= LowerLeftCorner.y
                && worldPosition.x <= topRight.x && worldPosition.y <= topRight.y;
        }

        /// <summary>The cell holding the world position; outside the grid it throws unless allowOutOfBounds.</summary>
        public Vector2Int WorldToGrid(Vector2 worldPosition, bool allowOutOfBounds = false)
        {
            if (!allowOutOfBounds && !IsWorldPosWithinBounds(worldPosition))
                throw new ArgumentOutOfRangeException(nameof(worldPosition), $"World position {worldPosition} is outside the grid");
            Vector2 local = (worldPosition - LowerLeftCorner) / CellSize;
            return new Vector2Int(Mathf.FloorToInt(local.x), Mathf.FloorToInt(local.y));
        }

        /// <summary>The world position of a point in a cell: cellPosition (0,0) is its lower-left corner, (1,1) its top-right.</summary>
        public Vector2 GridToWorld(Vector2Int gridPosition, Vector2 cellPosition, bool allowOutOfBounds = false)
        {
            if (!allowOutOfBounds && (gridPosition.x < 0 || gridPosition.y < 0 || gridPosition.x >= GridSize.x || gridPosition.y >= GridSize.y))
                throw new ArgumentOutOfRangeException(nameof(gridPosition), $"Grid position {gridPosition} is outside the grid {GridSize}");
            return LowerLeftCorner + ((Vector2)gridPosition + cellPosition) * CellSize;
        }

        public Vector2 GridCenterToWorld(Vector2Int gridPosition, bool allowOutOfBounds = false)
            => GridToWorld(gridPosition, new Vector2(0.5f, 0.5f), allowOutOfBounds);
    }
}
