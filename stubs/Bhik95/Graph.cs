// Stand-in for Bhik95's graph utilities (not available here): directed graphs, the 4/8-neighbour graph of a grid,
// and an A* search with goal, edge-cost, heuristic and edge-filter functions.
using System;
using System.Collections.Generic;
using Bhik95.Grids;
using UnityEngine;

namespace Bhik95.Graph
{
    public struct Edge<TNode, TEdgeData>
    {
        public TNode Source;
        public TNode Destination;
        public TEdgeData Data;

        public Edge(TNode source, TNode destination, TEdgeData data)
        {
            Source = source;
            Destination = destination;
            Data = data;
        }
    }

    public interface IDirectedGraph<TNode, TEdgeData>
    {
        bool ContainsNode(TNode node);
        IEnumerable<Edge<TNode, TEdgeData>> OutgoingEdges(TNode source);
    }

    public enum ExpansionType { FourDirections, EightDirections }

    /// <summary>The cells of a grid as nodes, each linked (edge data 1) to its in-bounds neighbours.</summary>
    public class GridGraphXZ<T> : IDirectedGraph<Vector2Int, float>
    {
        readonly IGridXZ<T> _grid;
        readonly ExpansionType _expansionType;

        public GridGraphXZ(IGridXZ<T> grid, ExpansionType expansionType = ExpansionType.FourDirections)
        {
            _grid = grid ?? throw new ArgumentNullException(nameof(grid));
            _expansionType = expansionType;
        }

        public bool ContainsNode(Vector2Int node) => _grid.IsWithinBounds(node);

        public IEnumerable<Edge<Vector2Int, float>> OutgoingEdges(Vector2Int source)
        {
            for (int dx = -1; dx <= 1; dx++)
                for (int dz = -1; dz <= 1; dz++)
                {
                    if ((dx == 0 && dz == 0) || (_expansionType == ExpansionType.FourDirections && dx != 0 && dz != 0)) continue;
                    var destination = new Vector2Int(source.x + dx, source.y + dz);
                    if (_grid.IsWithinBounds(destination)) yield return new Edge<Vector2Int, float>(source, destination, 1f);
                }
        }
    }

    /// <summary>What a search found: the edges from the source to the goal and their total cost.</summary>
    public class SearchResult<TNode, TEdgeData>
    {
        public IEnumerable<Edge<TNode, TEdgeData>> PathToSolution { get; }
        public TNode SourceNode { get; }
        public TNode GoalNode { get; }
        public float TotalCost { get; }
        public int TotalExploredNodes { get; }

        public SearchResult(List<Edge<TNode, TEdgeData>> path, TNode source, TNode goal, float totalCost, int explored)
        {
            PathToSolution = path;
            SourceNode = source;
            GoalNode = goal;
            TotalCost = totalCost;
            TotalExploredNodes = explored;
        }
    }

    public static class GraphOperations
    {
        /// <summary>A* from source to the nearest node for which goalFunction is true, following only edges that
        /// edgeFilter accepts. Returns false (and a null result) when no goal is reachable.</summary>
        public static bool AStarSearch<TNode, TEdgeData>(
            IDirectedGraph<TNode, TEdgeData> graph,
            TNode source,
            Func<TNode, bool> goalFunction,
            Func<Edge<TNode, TEdgeData>, float> costFunction,
            Func<TNode, float> heuristicFunction,
            Func<Edge<TNode, TEdgeData>, bool> edgeFilter,
            out SearchResult<TNode, TEdgeData> searchResult)
        {
            if (graph == null) throw new ArgumentNullException(nameof(graph));
            if (goalFunction == null || costFunction == null || heuristicFunction == null || edgeFilter == null)
                throw new ArgumentNullException(goalFunction == null ? nameof(goalFunction) : costFunction == null ? nameof(costFunction)
                    : heuristicFunction == null ? nameof(heuristicFunction) : nameof(edgeFilter));
            if (!graph.ContainsNode(source)) throw new ArgumentException("The graph does not contain the source node.");

            var cost = new Dictionary<TNode, float> { [source] = 0f };
            var cameBy = new Dictionary<TNode, Edge<TNode, TEdgeData>>();
            var closed = new HashSet<TNode>();
            var open = new PriorityQueue<TNode, float>();
            open.Enqueue(source, heuristicFunction(source));
            int explored = 0;

            while (open.TryDequeue(out var node, out _))
            {
                if (!closed.Add(node)) continue;
                explored++;
                if (goalFunction(node))
                {
                    var path = new List<Edge<TNode, TEdgeData>>();
                    for (var n = node; cameBy.TryGetValue(n, out var edge); n = edge.Source) path.Add(edge);
                    path.Reverse();
                    searchResult = new SearchResult<TNode, TEdgeData>(path, source, node, cost[node], explored);
                    return true;
                }
                foreach (var edge in graph.OutgoingEdges(node))
                {
                    if (closed.Contains(edge.Destination) || !edgeFilter(edge)) continue;
                    float g = cost[node] + costFunction(edge);
                    if (cost.TryGetValue(edge.Destination, out var known) && known <= g) continue;
                    cost[edge.Destination] = g;
                    cameBy[edge.Destination] = edge;
                    open.Enqueue(edge.Destination, g + heuristicFunction(edge.Destination));
                }
            }
            searchResult = null;
            return false;
        }
    }
}
