// Stand-in for Unity's grid and Tilemaps (Unity engine is not available here): a Tilemap holds its tiles by cell
// (cells of 1 × 1 in the tilemap's transform) and a color; nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GridLayout : Behaviour
    {
        /// <summary>
        /// The cell size is fixed at 1 × 1 here, and WorldToCell always gives z 0, whereas in Unity
        /// the size comes from the Grid component and can be changed.
        /// </summary>
        public Vector3 cellSize => new Vector3(1f, 1f, 0f);

        public Vector3Int WorldToCell(Vector3 worldPosition)
        {
            Vector3 local = transform.InverseTransformPoint(worldPosition);
            return new Vector3Int(Mathf.FloorToInt(local.x / cellSize.x), Mathf.FloorToInt(local.y / cellSize.y), 0);
        }

        public Vector3 CellToWorld(Vector3Int cellPosition)
            => transform.TransformPoint(new Vector3(cellPosition.x * cellSize.x, cellPosition.y * cellSize.y, cellPosition.z));
    }
}

namespace UnityEngine.Tilemaps
{
    public class TileBase : ScriptableObject { }

    public class Tile : TileBase
    {
        public enum ColliderType { None, Sprite, Grid }
        public Sprite sprite;
        public Color color = Color.white;
        public ColliderType colliderType = ColliderType.Sprite;
    }

    public class Tilemap : GridLayout, IShownOnScreen
    {
        public string Shown() => _tiles.Count > 0 && color.a > 0 ? $"tiles {_tiles.Count} alpha {color.a:0.##}" : null;

        readonly Dictionary<Vector3Int, TileBase> _tiles = new();

        [field: SerializeField] public Color color { get; set; } = Color.white;

        public TileBase GetTile(Vector3Int position) => _tiles.TryGetValue(position, out var t) && t != null ? t : null;
        public T GetTile<T>(Vector3Int position) where T : TileBase => GetTile(position) as T;
        public bool HasTile(Vector3Int position) => GetTile(position) != null;
        public void ClearAllTiles() => _tiles.Clear();
        public Vector3 GetCellCenterWorld(Vector3Int position) => CellToWorld(position) + Vector3.Scale(cellSize, new Vector3(0.5f, 0.5f, 0f));

        public void SetTile(Vector3Int position, TileBase tile)
        {
            if (tile == null) _tiles.Remove(position);
            else _tiles[position] = tile;
        }

        internal IEnumerable<Vector3Int> ColliderCells()
            => _tiles.Where(kv => kv.Value != null && !(kv.Value is Tile t && t.colliderType == Tile.ColliderType.None)).Select(kv => kv.Key);
    }
}
