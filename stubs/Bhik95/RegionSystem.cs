// Stand-in for Bhik95's region system (not available here): an occlusion grid, its 4-neighbour grid graph, and
// reachability between cells through free (non-occluded) cells.
using System.Collections.Generic;
using Bhik95.Graph;
using Bhik95.Grids;
using UnityEngine;

namespace Bhik95.RegionSystem
{
    public class RegionSystem
    {
        readonly int[,] _region;
        int _labelledVersion = -1;

        public Vector2Int GridSize => OcclusionGrid.GridSize;
        /// <summary>True where a cell is blocked.</summary>
        public BasicGridXZ<bool> OcclusionGrid { get; }
        public GridGraphXZ<bool> GridGraph { get; }

        public RegionSystem(BasicGridXZ<bool> occlusionGrid)
        {
            OcclusionGrid = occlusionGrid;
            GridGraph = new GridGraphXZ<bool>(occlusionGrid, ExpansionType.FourDirections);
            _region = new int[occlusionGrid.GridSize.x, occlusionGrid.GridSize.y];
        }

        public RegionSystem(Vector2Int gridSize) : this(new BasicGridXZ<bool>(gridSize)) { }

        public bool GetOcclusionValue(Vector2Int gridPosition) => OcclusionGrid[gridPosition];

        public void SetOcclusion(Vector2Int gridPosition, bool value) => OcclusionGrid[gridPosition] = value;

        /// <summary>Whether a walk through free cells links the two cells (false if either is blocked or outside).</summary>
        public bool ArePositionsConnected(Vector2Int positionA, Vector2Int positionB)
        {
            if (!OcclusionGrid.IsWithinBounds(positionA) || !OcclusionGrid.IsWithinBounds(positionB)) return false;
            if (_labelledVersion != OcclusionGrid.Version) Label();
            int a = _region[positionA.x, positionA.y];
            return a != 0 && a == _region[positionB.x, positionB.y];
        }

        public bool ArePositionsInTheSameRegion(Vector2Int positionA, Vector2Int positionB) => ArePositionsConnected(positionA, positionB);

        // Flood-fills the free cells: each connected area gets its own number (0 = blocked).
        void Label()
        {
            _labelledVersion = OcclusionGrid.Version;
            System.Array.Clear(_region);
            int next = 0;
            var queue = new Queue<Vector2Int>();
            for (int x = 0; x < GridSize.x; x++)
                for (int y = 0; y < GridSize.y; y++)
                {
                    if (_region[x, y] != 0 || OcclusionGrid[x, y]) continue;
                    _region[x, y] = ++next;
                    queue.Enqueue(new Vector2Int(x, y));
                    while (queue.Count > 0)
                        foreach (var edge in GridGraph.OutgoingEdges(queue.Dequeue()))
                        {
                            var d = edge.Destination;
                            if (_region[d.x, d.y] != 0 || OcclusionGrid[d]) continue;
                            _region[d.x, d.y] = next;
                            queue.Enqueue(d);
                        }
                }
        }
    }
}
