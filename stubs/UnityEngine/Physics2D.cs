// Stand-in for Unity's 2D physics colliders (Unity engine is not available here): shapes with bounds from their
// transform.
using UnityEngine.Tilemaps;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
        public bool isTrigger { get; set; }
        public LayerMask contactCaptureLayers { get; set; } = -1;
        public LayerMask callbackLayers { get; set; } = -1;
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();
        protected virtual Vector2 Extents => Vector2.zero;

        public Bounds bounds
        {
            get
            {
                Vector3 e = Extents;
                return new Bounds(transform.TransformPoint(offset), new Vector3(e.x * 2f, e.y * 2f, 0f));
            }
        }

        public bool OverlapPoint(Vector2 point) => bounds.Contains(new Vector3(point.x, point.y, bounds.center.z));
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        protected override Vector2 Extents => Vector2.Scale(size, transform.lossyScale) / 2f;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        protected override Vector2 Extents
        {
            get
            {
                float r = radius * Mathf.Max(transform.lossyScale.x, transform.lossyScale.y);
                return new Vector2(r, r);
            }
        }
    }

    public class CapsuleCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        protected override Vector2 Extents => Vector2.Scale(size, transform.lossyScale) / 2f;
    }

    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType { get; set; }
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        public bool isKinematic { get => bodyType == RigidbodyType2D.Kinematic; set => bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
        public Vector2 position { get => transform.position; set => transform.position = value; }
        public void MovePosition(Vector2 p) => position = p;
    }
}

namespace UnityEngine.Tilemaps
{
    public class TilemapCollider2D : Collider2D { }
}
