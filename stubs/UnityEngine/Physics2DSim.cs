// Stand-in for Unity's 2D physics world (Unity engine is not available here): each fixed step moves the bodies,
// pushes dynamic bodies out of solid colliders, and sends the trigger/collision messages; Physics2D queries.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct RaycastHit2D
    {
        public Collider2D collider { get; set; }
        public Vector2 point { get; set; }
        public Vector2 normal { get; set; }
        public float distance { get; set; }
        public float fraction { get; set; }
        public Rigidbody2D rigidbody => collider != null ? collider.attachedRigidbody : null;
        public Transform transform => collider != null ? collider.transform : null;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public class Collision2D
    {
        public Collider2D collider { get; internal set; }
        public Collider2D otherCollider { get; internal set; }
        public Rigidbody2D rigidbody { get; internal set; }
        public Rigidbody2D otherRigidbody { get; internal set; }
        public Vector2 relativeVelocity { get; internal set; }
        public bool enabled { get; internal set; } = true;
        public GameObject gameObject => rigidbody != null ? rigidbody.gameObject : collider.gameObject;
        public Transform transform => gameObject.transform;
    }

    public static class Physics2D
    {
        public const int IgnoreRaycastLayer = 1 << 2;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
        public const int AllLayers = ~0;
        public static bool queriesHitTriggers { get; set; } = true;
        public static bool queriesStartInColliders { get; set; } = true;
        public static float defaultContactOffset { get; set; } = 0.01f;

        static IEnumerable<(Collider2D c, List<Shape2D> shapes)> Candidates(int layerMask)
            => PhysicsWorld2D.LiveColliders()
                .Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && (queriesHitTriggers || !c.isTrigger))
                .Select(c => (c, c.Shapes()));

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
            => RaycastAll(origin, direction, distance, layerMask).FirstOrDefault();

        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            if (direction.sqrMagnitude < 1e-12f) return new RaycastHit2D[0];
            var dir = direction.normalized;
            var hits = new List<RaycastHit2D>();
            foreach (var (c, shapes) in Candidates(layerMask))
            {
                float best = float.PositiveInfinity;
                Vector2 normal = Vector2.zero;
                foreach (var s in shapes)
                    if (s.Ray(origin, dir, out var t, out var n) && t < best && (t > 0 || queriesStartInColliders)) { best = t; normal = n; }
                if (best <= distance)
                    hits.Add(new RaycastHit2D
                    {
                        collider = c, point = origin + dir * best, normal = normal, distance = best,
                        fraction = float.IsInfinity(distance) ? 0 : best / Mathf.Max(distance, 1e-9f),
                    });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }

        public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask = DefaultRaycastLayers)
            => Candidates(layerMask).Where(x => x.shapes.Any(s => s.Contains(point))).Select(x => x.c).ToArray();

        public static Collider2D OverlapPoint(Vector2 point, int layerMask = DefaultRaycastLayers) => OverlapPointAll(point, layerMask).FirstOrDefault();

        public static int OverlapPointNonAlloc(Vector2 point, Collider2D[] results, int layerMask = DefaultRaycastLayers)
            => Fill(OverlapPointAll(point, layerMask), results);

        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = DefaultRaycastLayers)
            => OverlapShape(Shape2D.Circle(point, radius), layerMask);

        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = DefaultRaycastLayers)
            => OverlapCircleAll(point, radius, layerMask).FirstOrDefault();

        /// <summary>
        /// The angle argument is ignored here, so the query box is always axis-aligned, unlike
        /// Unity, which rotates the box by that angle before testing overlaps.
        /// </summary>
        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle, int layerMask = DefaultRaycastLayers)
            => OverlapShape(Shape2D.Box(point - size / 2f, point + size / 2f), layerMask);

        public static Collider2D OverlapBox(Vector2 point, Vector2 size, float angle, int layerMask = DefaultRaycastLayers)
            => OverlapBoxAll(point, size, angle, layerMask).FirstOrDefault();

        static Collider2D[] OverlapShape(Shape2D q, int layerMask)
            => Candidates(layerMask).Where(x => x.shapes.Any(s => q.Overlaps(s, 0f, out _))).Select(x => x.c).ToArray();

        static int Fill(Collider2D[] found, Collider2D[] results)
        {
            int n = Mathf.Min(found.Length, results.Length);
            for (int i = 0; i < n; i++) results[i] = found[i];
            return n;
        }
    }

    /// <summary>Stand-in only: the simulation run at each fixed step (after FixedUpdate), as Unity's 2D physics does.</summary>
    internal static class PhysicsWorld2D
    {
        sealed class Contact
        {
            public Collider2D a, b;
            public Rigidbody2D ra, rb;
            public bool trigger;
        }

        sealed class Entry
        {
            public Collider2D c;
            public Rigidbody2D rb;
            public List<Shape2D> shapes;
            public Vector2 min, max;
        }

        static bool _hooked;
        static Dictionary<(int, int), Contact> _contacts = new();

        internal static void Hook()
        {
            if (_hooked) return;
            _hooked = true;
            EngineLoop.FixedStep += Step;
        }

        internal static IEnumerable<Collider2D> LiveColliders()
            => EngineLoop.LiveObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.ComponentList.OfType<Collider2D>()).Where(c => c.Simulated).ToArray();

        static bool Moving(Rigidbody2D rb) => rb != null && rb.bodyType != RigidbodyType2D.Static;
        static bool Dynamic(Rigidbody2D rb) => rb != null && rb.bodyType == RigidbodyType2D.Dynamic;

        static Entry MakeEntry(Collider2D c)
        {
            var e = new Entry { c = c, rb = c.attachedRigidbody, shapes = c.Shapes() };
            if (e.shapes.Count == 0) return e;
            e.min = e.shapes[0].min;
            e.max = e.shapes[0].max;
            foreach (var s in e.shapes)
            {
                e.min = new Vector2(Mathf.Min(e.min.x, s.min.x), Mathf.Min(e.min.y, s.min.y));
                e.max = new Vector2(Mathf.Max(e.max.x, s.max.x), Mathf.Max(e.max.y, s.max.y));
            }
            return e;
        }

        static bool Touching(Entry a, Entry b, float tolerance)
        {
            foreach (var sa in a.shapes)
                foreach (var sb in b.shapes)
                    if (sa.Overlaps(sb, tolerance, out _)) return true;
            return false;
        }

        /// <summary>
        /// Contacts are resolved only by pushing overlapping bodies apart and removing their inward
        /// velocity, with no friction or bounciness applied, unlike Unity's 2D solver, which uses
        /// the colliders' and bodies' physics materials.
        /// </summary>
        static void Step()
        {
            float dt = Time.fixedDeltaTime;
            var active = EngineLoop.LiveObjects().Where(g => g.activeInHierarchy).ToArray();
            foreach (var body in active.SelectMany(g => g.ComponentList.OfType<Rigidbody2D>()).ToArray())
                if (!body.destroyed && body.simulated) body.Integrate(dt);

            var entries = active.SelectMany(g => g.ComponentList.OfType<Collider2D>()).Where(c => c.Simulated)
                .Select(MakeEntry).Where(e => e.shapes.Count > 0).OrderBy(e => e.min.x).ToList();
            float offset = Physics2D.defaultContactOffset;
            var found = new List<(Entry a, Entry b, bool trigger)>();
            for (int i = 0; i < entries.Count; i++)
                for (int j = i + 1; j < entries.Count && entries[j].min.x <= entries[i].max.x + offset; j++)
                {
                    Entry a = entries[i], b = entries[j];
                    if (a.rb != null && ReferenceEquals(a.rb, b.rb)) continue;
                    if (!Moving(a.rb) && !Moving(b.rb)) continue;
                    bool trigger = a.c.isTrigger || b.c.isTrigger;
                    if (!trigger && !Dynamic(a.rb) && !Dynamic(b.rb)) continue;
                    if (a.min.y > b.max.y + offset || b.min.y > a.max.y + offset) continue;
                    if (Touching(a, b, trigger ? 0f : offset)) found.Add((a, b, trigger));
                }

            foreach (var (a, b, trigger) in found)
                if (!trigger) Separate(a, b);

            var old = _contacts;
            var now = new Dictionary<(int, int), Contact>();
            var entered = new List<Contact>();
            var stayed = new List<Contact>();
            foreach (var (a, b, trigger) in found)
            {
                var key = Key(a.c, b.c);
                if (old.TryGetValue(key, out var was) && was.trigger == trigger)
                {
                    old.Remove(key);
                    now[key] = was;
                    stayed.Add(was);
                }
                else
                {
                    var c = new Contact { a = a.c, b = b.c, ra = a.rb, rb = b.rb, trigger = trigger };
                    now[key] = c;
                    entered.Add(c);
                }
            }
            _contacts = now;
            foreach (var c in old.Values) Send(c, "Exit");
            foreach (var c in entered) Send(c, "Enter");
            foreach (var c in stayed) Send(c, "Stay");
        }

        static (int, int) Key(Collider2D a, Collider2D b)
        {
            int x = a.GetInstanceID(), y = b.GetInstanceID();
            return x < y ? (x, y) : (y, x);
        }

        // Pushes the dynamic body (or both, half each) out of the other collider; velocity into the contact is removed.
        static void Separate(Entry a, Entry b)
        {
            bool da = Dynamic(a.rb), db = Dynamic(b.rb);
            if (!da && !db) return;
            var sa = a.c.Shapes();
            var sb = b.c.Shapes();
            Vector2 push = Vector2.zero;
            foreach (var x in sa)
                foreach (var y in sb)
                    if (x.Overlaps(y, 0f, out var p) && p.sqrMagnitude > push.sqrMagnitude) push = p;
            if (push == Vector2.zero) return;
            float share = da && db ? 0.5f : 1f;
            if (da) Shift(a.rb, push * share);
            if (db) Shift(b.rb, -push * share);
        }

        static void Shift(Rigidbody2D body, Vector2 push)
        {
            body.position += push;
            var n = push.normalized;
            float into = Vector2.Dot(body.velocity, n);
            if (into < 0) body.velocity -= n * into;
        }

        static void Send(Contact c, string phase)
        {
            if (c.trigger)
            {
                Deliver(c.a, c.ra, c.b, "OnTrigger" + phase + "2D", c.b);
                Deliver(c.b, c.rb, c.a, "OnTrigger" + phase + "2D", c.a);
                return;
            }
            Vector2 va = c.ra != null ? c.ra.velocity : Vector2.zero, vb = c.rb != null ? c.rb.velocity : Vector2.zero;
            Deliver(c.a, c.ra, c.b, "OnCollision" + phase + "2D",
                new Collision2D { collider = c.b, otherCollider = c.a, rigidbody = c.rb, otherRigidbody = c.ra, relativeVelocity = vb - va });
            Deliver(c.b, c.rb, c.a, "OnCollision" + phase + "2D",
                new Collision2D { collider = c.a, otherCollider = c.b, rigidbody = c.ra, otherRigidbody = c.rb, relativeVelocity = va - vb });
        }

        // To the scripts (enabled or not, as Unity does) of the collider's object and of its body's object.
        static void Deliver(Collider2D self, Rigidbody2D body, Collider2D other, string message, object arg)
        {
            int mask = self.callbackLayers & self.contactCaptureLayers;
            if (self.gameObject == null || (mask & (1 << other.gameObject.layer)) == 0) return;
            var targets = new List<GameObject> { self.gameObject };
            if (body != null && body.gameObject != null && !ReferenceEquals(body.gameObject, self.gameObject)) targets.Add(body.gameObject);
            foreach (var go in targets)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (var mb in go.ComponentList.OfType<MonoBehaviour>().ToArray())
                    if (!mb.destroyed) EngineLoop.Call(mb, message, arg);
            }
        }
    }
}
