// Stand-in for Unity's 2D physics colliders and Rigidbody2D (Unity engine is not available here): shapes with bounds
// from their transform (rotation ignored); bodies move by velocity or MovePosition at the fixed step (Physics2DSim.cs).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public Collider2D() { PhysicsWorld2D.Hook(); }

        [field: SerializeField] public Vector2 offset { get; set; }
        [field: SerializeField] public bool isTrigger { get; set; }
        [field: SerializeField] public LayerMask contactCaptureLayers { get; set; } = -1;
        [field: SerializeField] public LayerMask callbackLayers { get; set; } = -1;
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();
        protected virtual Vector2 Extents => Vector2.zero;

        public Bounds bounds => WorldBounds();

        internal virtual Bounds WorldBounds()
        {
            Vector3 e = Extents;
            return new Bounds(transform.TransformPoint(offset), new Vector3(e.x * 2f, e.y * 2f, 0f));
        }

        /// <summary>Stand-in only: the world-space primitives the physics stand-in tests (boxes, or one circle).</summary>
        internal virtual void AddShapes(List<Shape2D> into)
        {
            var b = bounds;
            into.Add(Shape2D.Box(b.min, b.max));
        }

        internal List<Shape2D> Shapes()
        {
            var list = new List<Shape2D>(1);
            AddShapes(list);
            return list;
        }

        /// <summary>Takes part in physics: enabled, on an active object, and its body (if any) simulated.</summary>
        internal bool Simulated
        {
            get
            {
                if (destroyed || !enabled || gameObject == null || !gameObject.activeInHierarchy) return false;
                var rb = attachedRigidbody;
                return rb == null || rb.simulated;
            }
        }

        public bool OverlapPoint(Vector2 point)
        {
            foreach (var s in Shapes()) if (s.Contains(point)) return true;
            return false;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        [field: SerializeField] public Vector2 size { get; set; } = Vector2.one;
        protected override Vector2 Extents => Vector2.Scale(size, transform.lossyScale) / 2f;
    }

    public class CircleCollider2D : Collider2D
    {
        [field: SerializeField] public float radius { get; set; } = 0.5f;
        protected override Vector2 Extents
        {
            get
            {
                float r = radius * Mathf.Max(transform.lossyScale.x, transform.lossyScale.y);
                return new Vector2(r, r);
            }
        }

        internal override void AddShapes(List<Shape2D> into) => into.Add(Shape2D.Circle(bounds.center, Extents.x));
    }

    public class CapsuleCollider2D : Collider2D
    {
        [field: SerializeField] public Vector2 size { get; set; } = Vector2.one;
        /// <summary>
        /// No rounded ends are modelled: the capsule is tested as its axis-aligned bounding box, so
        /// points in the box corners count as inside here, unlike on a real Unity capsule.
        /// </summary>
        protected override Vector2 Extents => Vector2.Scale(size, transform.lossyScale) / 2f;
    }

    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public class Rigidbody2D : Component
    {
        Vector2? _moveTo;

        public Rigidbody2D() { PhysicsWorld2D.Hook(); }

        [field: SerializeField] public RigidbodyType2D bodyType { get; set; }
        [field: SerializeField] public float gravityScale { get; set; } = 1f;
        [field: SerializeField] public bool simulated { get; set; } = true;
        public Vector2 velocity { get; set; }
        public bool isKinematic { get => bodyType == RigidbodyType2D.Kinematic; set => bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        /// <summary>Moves the body there at the next fixed step (velocity is ignored for that step); gravity is not simulated.</summary>
        public void MovePosition(Vector2 p) => _moveTo = p;

        internal void Integrate(float dt)
        {
            if (bodyType == RigidbodyType2D.Static) { _moveTo = null; return; }
            if (_moveTo.HasValue) { position = _moveTo.Value; _moveTo = null; }
            else if (velocity != Vector2.zero) position += velocity * dt;
        }
    }

    /// <summary>Stand-in only: one world-space primitive of a collider, an axis-aligned box or a circle.</summary>
    internal struct Shape2D
    {
        public bool circle;
        public Vector2 min, max, center;
        public float radius;

        public static Shape2D Box(Vector2 a, Vector2 b)
        {
            var min = new Vector2(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y));
            var max = new Vector2(Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y));
            return new Shape2D { min = min, max = max, center = (min + max) / 2f };
        }

        public static Shape2D Circle(Vector2 c, float r)
            => new Shape2D { circle = true, center = c, radius = r, min = c - new Vector2(r, r), max = c + new Vector2(r, r) };

        public bool Contains(Vector2 p) => circle
            ? (p - center).sqrMagnitude <= radius * radius
            : p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;

        /// <summary>Whether the shapes overlap or lie within tolerance; push moves this shape out of the other.</summary>
        public bool Overlaps(Shape2D o, float tolerance, out Vector2 push)
        {
            push = Vector2.zero;
            if (circle && o.circle)
            {
                Vector2 d = center - o.center;
                float dist = d.magnitude, pen = radius + o.radius - dist;
                if (pen > 0) push = (dist > 1e-6f ? d / dist : Vector2.up) * pen;
                return pen >= -tolerance;
            }
            if (circle)
            {
                var closest = new Vector2(Mathf.Clamp(center.x, o.min.x, o.max.x), Mathf.Clamp(center.y, o.min.y, o.max.y));
                Vector2 d = center - closest;
                float dist = d.magnitude;
                if (dist > 1e-6f)
                {
                    float pen = radius - dist;
                    if (pen > 0) push = d / dist * pen;
                    return pen >= -tolerance;
                }
                return BoxOverlap(o, tolerance, out push);
            }
            if (o.circle)
            {
                bool hit = o.Overlaps(this, tolerance, out var back);
                push = -back;
                return hit;
            }
            return BoxOverlap(o, tolerance, out push);
        }

        bool BoxOverlap(Shape2D o, float tolerance, out Vector2 push)
        {
            push = Vector2.zero;
            float ox = Mathf.Min(max.x, o.max.x) - Mathf.Max(min.x, o.min.x);
            float oy = Mathf.Min(max.y, o.max.y) - Mathf.Max(min.y, o.min.y);
            if (ox < -tolerance || oy < -tolerance) return false;
            if (ox > 0 && oy > 0)
                push = ox < oy ? new Vector2(center.x < o.center.x ? -ox : ox, 0) : new Vector2(0, center.y < o.center.y ? -oy : oy);
            return true;
        }

        /// <summary>Distance along a unit direction where the ray enters the shape (0 when it starts inside), with the normal.</summary>
        public bool Ray(Vector2 origin, Vector2 dir, out float t, out Vector2 normal)
        {
            t = 0;
            normal = -dir;
            if (Contains(origin)) return true;
            if (circle)
            {
                Vector2 m = origin - center;
                float b = Vector2.Dot(m, dir), c = m.sqrMagnitude - radius * radius, disc = b * b - c;
                if (b > 0 || disc < 0) return false;
                t = -b - Mathf.Sqrt(disc);
                normal = (origin + dir * t - center).normalized;
                return true;
            }
            float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
            Vector2 n = Vector2.zero;
            for (int axis = 0; axis < 2; axis++)
            {
                float o = axis == 0 ? origin.x : origin.y, d = axis == 0 ? dir.x : dir.y;
                float lo = axis == 0 ? min.x : min.y, hi = axis == 0 ? max.x : max.y;
                if (Mathf.Abs(d) < 1e-9f) { if (o < lo || o > hi) return false; continue; }
                float t1 = (lo - o) / d, t2 = (hi - o) / d;
                float sign = -1;
                if (t1 > t2) { (t1, t2) = (t2, t1); sign = 1; }
                if (t1 > tMin) { tMin = t1; n = axis == 0 ? new Vector2(sign, 0) : new Vector2(0, sign); }
                tMax = Mathf.Min(tMax, t2);
                if (tMin > tMax) return false;
            }
            if (tMin < 0) return false;
            t = tMin;
            normal = n;
            return true;
        }
    }
}

namespace UnityEngine.Tilemaps
{
    /// <summary>Collides with the tiles of the Tilemap on the same object (each cell a box; Tile.colliderType None skipped).</summary>
    public class TilemapCollider2D : Collider2D
    {
        internal override Bounds WorldBounds()
        {
            var shapes = Shapes();
            if (shapes.Count == 0) return base.WorldBounds();
            Vector2 min = shapes[0].min, max = shapes[0].max;
            foreach (var s in shapes)
            {
                min = new Vector2(Mathf.Min(min.x, s.min.x), Mathf.Min(min.y, s.min.y));
                max = new Vector2(Mathf.Max(max.x, s.max.x), Mathf.Max(max.y, s.max.y));
            }
            var z = transform.position.z;
            return new Bounds(new Vector3((min.x + max.x) / 2f, (min.y + max.y) / 2f, z), new Vector3(max.x - min.x, max.y - min.y, 0));
        }

        internal override void AddShapes(List<Shape2D> into)
        {
            var map = GetComponent<Tilemap>();
            if (map == null) return;
            Vector2 off = offset;
            foreach (var cell in map.ColliderCells())
                into.Add(Shape2D.Box((Vector2)map.CellToWorld(cell) + off, (Vector2)map.CellToWorld(cell + new Vector3Int(1, 1, 0)) + off));
        }
    }
}
