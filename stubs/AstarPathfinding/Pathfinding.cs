// Stand-in for the A* Pathfinding Project (not available here): there are no graphs, so every path is the straight
// line [start, end]; Seeker hands it to the callback at once; AIPath moves its transform toward its destination
// at maxSpeed each frame (x, y plane) and reports reaching it; AstarPath computes queued paths at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public delegate void OnPathDelegate(Path p);

    public enum PathCompleteState { NotCalculated = 0, Error = 1, Complete = 2, Partial = 3 }

    public abstract class Path
    {
        public List<Vector3> vectorPath = new List<Vector3>();
        public OnPathDelegate callback;
        public PathCompleteState CompleteState { get; protected set; }
        public bool error => CompleteState == PathCompleteState.Error;
        public string errorLog { get; protected set; } = "";

        public bool IsDone() => CompleteState != PathCompleteState.NotCalculated;

        /// <summary>Computes the path now if it is not yet done.</summary>
        public void BlockUntilCalculated()
        {
            if (!IsDone()) Calculate();
        }

        public float GetTotalLength()
        {
            float length = 0f;
            for (int i = 1; i < vectorPath.Count; i++) length += Vector3.Distance(vectorPath[i - 1], vectorPath[i]);
            return length;
        }

        internal void Calculate()
        {
            Compute();
            if (CompleteState == PathCompleteState.NotCalculated) CompleteState = PathCompleteState.Complete;
            callback?.Invoke(this);
        }

        protected abstract void Compute();
    }

    /// <summary>A path from one point to another.</summary>
    public class ABPath : Path
    {
        public Vector3 originalStartPoint, originalEndPoint, startPoint, endPoint;

        public static ABPath Construct(Vector3 start, Vector3 end, OnPathDelegate callback = null)
            => new ABPath { originalStartPoint = start, originalEndPoint = end, startPoint = start, endPoint = end, callback = callback };

        protected override void Compute()
        {
            vectorPath.Clear();
            vectorPath.Add(startPoint);
            vectorPath.Add(endPoint);
        }
    }

    public class Seeker : MonoBehaviour
    {
        /// <summary>Called for every path this seeker completes, before the per-call callback.</summary>
        public OnPathDelegate pathCallback;
        Path _path;

        public Path GetCurrentPath() => _path;
        public bool IsDone() => _path == null || _path.IsDone();
        public void CancelCurrentPathRequest(bool pool = true) { }

        public Path StartPath(Vector3 start, Vector3 end) => StartPath(start, end, (OnPathDelegate)null);

        public Path StartPath(Vector3 start, Vector3 end, OnPathDelegate callback)
            => StartPath(ABPath.Construct(start, end), callback);

        public Path StartPath(Path p, OnPathDelegate callback = null)
        {
            _path = p;
            p.Calculate();
            pathCallback?.Invoke(p);
            callback?.Invoke(p);
            return p;
        }
    }

    /// <summary>Moves toward destination along the straight path.</summary>
    public class AIPath : MonoBehaviour
    {
        public float maxSpeed = 1f;
        public float endReachedDistance = 0.2f;
        public float repathRate = 0.5f;
        public bool canMove = true;
        public bool canSearch = true;
        public bool enableRotation = true;
        /// <summary>Called before each path search (every repathRate seconds while canSearch, and on SearchPath).</summary>
        public Action onSearchPath;

        Vector3 _destination = new Vector3(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);
        Vector3 _target;
        bool _hasPath;
        float _lastSearch = float.NegativeInfinity;

        /// <summary>Where to go; positive infinity (the default) means nowhere.</summary>
        public Vector3 destination { get => _destination; set => _destination = value; }
        public bool isStopped { get; set; }
        public bool hasPath => _hasPath;
        public bool pathPending => false;
        public Vector3 position => transform.position;
        public Vector3 velocity { get; private set; }
        public Vector3 desiredVelocity { get; private set; }
        public Vector3 steeringTarget => _hasPath ? _target : position;
        public Vector3 endOfPath => _hasPath ? _target : position;
        public float remainingDistance => _hasPath ? Flat(_target - position).magnitude : float.PositiveInfinity;
        public bool reachedEndOfPath => _hasPath && remainingDistance <= endReachedDistance;
        public bool reachedDestination => HasDestination && Flat(_destination - position).magnitude <= endReachedDistance;

        bool HasDestination => !float.IsInfinity(_destination.x) && !float.IsNaN(_destination.x);

        static Vector2 Flat(Vector3 v) => new Vector2(v.x, v.y);

        /// <summary>Recalculates the path to the current destination now.</summary>
        public void SearchPath()
        {
            _lastSearch = Time.time;
            onSearchPath?.Invoke();
            _hasPath = HasDestination;
            if (_hasPath) _target = _destination;
        }

        public void SetPath(Path path)
        {
            if (path == null) { _hasPath = false; return; }
            path.BlockUntilCalculated();
            _hasPath = !path.error && path.vectorPath.Count > 0;
            if (_hasPath) _target = path.vectorPath[path.vectorPath.Count - 1];
        }

        public void Teleport(Vector3 newPosition, bool clearPath = true)
        {
            transform.position = newPosition;
            if (clearPath) _hasPath = false;
        }

        void Update()
        {
            if (canSearch)
            {
                if (Time.time - _lastSearch >= repathRate) SearchPath();
                else if (HasDestination) { _target = _destination; _hasPath = true; }
            }
            velocity = desiredVelocity = Vector3.zero;
            if (!_hasPath || Time.deltaTime <= 0f) return;

            Vector3 pos = transform.position;
            Vector2 toTarget = Flat(_target - pos);
            float distance = toTarget.magnitude;
            if (distance > 1e-5f) desiredVelocity = (Vector3)(toTarget / distance * maxSpeed);
            if (!canMove || isStopped || distance <= 1e-5f) return;

            float step = Mathf.Min(maxSpeed * Time.deltaTime, distance);
            Vector2 move = toTarget / distance * step;
            transform.position = new Vector3(pos.x + move.x, pos.y + move.y, pos.z);
            velocity = (Vector3)(move / Time.deltaTime);
        }
    }
}

/// <summary>The pathfinding system's scene object. Paths are straight lines, calculated as soon as they start.</summary>
public class AstarPath : MonoBehaviour
{
    public static AstarPath active { get; private set; }

    void Awake() => active = this;

    void OnDestroy()
    {
        if (active == this) active = null;
    }

    /// <summary>Graphs are not modelled: nothing to scan.</summary>
    public void Scan() { }

    public static void StartPath(Pathfinding.Path path, bool pushToFront = false, bool assumeInPlayMode = false)
        => path.BlockUntilCalculated();

    public static void BlockUntilCalculated(Pathfinding.Path path) => path.BlockUntilCalculated();
}
