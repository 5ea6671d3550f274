// Stand-in for UnityEngine.Transform and RectTransform (Unity engine is not available here): hierarchy and
// world pose computed from the parents.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum Space { World, Self }

    public class Transform : Component, IEnumerable
    {
        Transform _parent;
        internal readonly List<Transform> Children = new();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        internal virtual void CopyPose(Transform other)
        {
            localPosition = other.localPosition;
            localRotation = other.localRotation;
            localScale = other.localScale;
        }

        internal void CopyFrom(Transform other)
        {
            CopyPose(other);
            _parent = other._parent;
            if (_parent != null) _parent.Children[_parent.Children.IndexOf(other)] = this;
            Children.AddRange(other.Children);
            foreach (var c in Children) c._parent = this;
        }

        public Transform parent
        {
            get => _parent;
            set => SetParent(value, true);
        }

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == _parent) return;
            bool wasActive = gameObject.activeInHierarchy;
            Vector3 pos = position;
            Quaternion rot = rotation;
            Vector3 scale = lossyScale;
            _parent?.Children.Remove(this);
            _parent = p;
            p?.Children.Add(this);
            if (p == null) gameObject.MoveToScene(SceneManagement.SceneManager.GetActiveScene());
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            bool nowActive = gameObject.activeInHierarchy;
            if (wasActive != nowActive) EngineLoop.ActivationChanged(gameObject, nowActive);
        }

        static float Div(float a, float b) => b == 0 ? 0 : a / b;

        public Transform root => _parent == null ? this : _parent.root;
        public int childCount => Children.Count;
        public Transform GetChild(int index) => Children[index];
        public IEnumerator GetEnumerator() => Children.ToList().GetEnumerator();
        /// <summary>
        /// A root object always gives 0 here, while Unity gives its index among the root objects of
        /// its scene.
        /// </summary>
        public int GetSiblingIndex() => _parent == null ? 0 : _parent.Children.IndexOf(this);

        public void SetSiblingIndex(int index)
        {
            // Root objects are left where they are here, while Unity reorders them among the roots
            // of their scene.
            if (_parent == null) return;
            _parent.Children.Remove(this);
            _parent.Children.Insert(Mathf.Clamp(index, 0, _parent.Children.Count), this);
        }

        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
        public bool IsChildOf(Transform p) => this == p || (_parent != null && _parent.IsChildOf(p));
        public void DetachChildren() { foreach (var c in Children.ToArray()) c.SetParent(null); }

        public Transform Find(string path)
        {
            Transform current = this;
            foreach (var part in path.Split('/'))
            {
                current = current.Children.FirstOrDefault(c => c.name == part);
                if (current == null) return null;
            }
            return current;
        }

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.TransformPoint(localPosition);
            set => localPosition = _parent == null ? value : _parent.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => _parent == null ? localRotation : _parent.rotation * localRotation;
            set => localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale);
        public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }
        public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }
        public Vector3 forward => rotation * Vector3.forward;

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = localPosition + localRotation * Vector3.Scale(localScale, p);
            return _parent == null ? local : _parent.TransformPoint(local);
        }

        public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 inParent = _parent == null ? p : _parent.InverseTransformPoint(p);
            Vector3 unrotated = Quaternion.Inverse(localRotation) * (inParent - localPosition);
            return new Vector3(Div(unrotated.x, localScale.x), Div(unrotated.y, localScale.y), Div(unrotated.z, localScale.z));
        }

        public Vector3 TransformDirection(Vector3 d) => rotation * d;
        public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;
        public Vector3 TransformVector(Vector3 v) => TransformPoint(v) - TransformPoint(Vector3.zero);

        public void Translate(Vector3 translation) => Translate(translation, Space.Self);
        public void Translate(Vector3 translation, Space relativeTo)
            => position += relativeTo == Space.World ? translation : TransformDirection(translation);
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            var q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRotation = localRotation * q;
            else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

        public void SetPositionAndRotation(Vector3 p, Quaternion r) { position = p; rotation = r; }
        /// <summary>
        /// This does nothing here, while Unity turns the transform so that its forward axis points
        /// at the target.
        /// </summary>
        public void LookAt(Transform target) { }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get => localPosition; set => localPosition = new Vector3(value.x, value.y, localPosition.z); }
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        /// <summary>
        /// These offsets are stored alone here and move nothing; in Unity, setting offsetMin or
        /// offsetMax changes sizeDelta and anchoredPosition, and the offsets are derived from the
        /// anchors.
        /// </summary>
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
        public Vector3 anchoredPosition3D { get => localPosition; set => localPosition = value; }
        /// <summary>
        /// Only sizeDelta and the pivot make up the rect here; in Unity, stretched anchors also add
        /// the parent's size times (anchorMax − anchorMin).
        /// </summary>
        public Rect rect => new Rect(-sizeDelta.x * pivot.x, -sizeDelta.y * pivot.y, sizeDelta.x, sizeDelta.y);

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
            => sizeDelta = axis == Axis.Horizontal ? new Vector2(size, sizeDelta.y) : new Vector2(sizeDelta.x, size);

        public void GetWorldCorners(Vector3[] corners)
        {
            Rect r = rect;
            corners[0] = TransformPoint(new Vector3(r.xMin, r.yMin));
            corners[1] = TransformPoint(new Vector3(r.xMin, r.yMax));
            corners[2] = TransformPoint(new Vector3(r.xMax, r.yMax));
            corners[3] = TransformPoint(new Vector3(r.xMax, r.yMin));
        }

        internal override void CopyPose(Transform other)
        {
            base.CopyPose(other);
            if (other is RectTransform rt)
            {
                sizeDelta = rt.sizeDelta; anchorMin = rt.anchorMin; anchorMax = rt.anchorMax; pivot = rt.pivot;
                offsetMin = rt.offsetMin; offsetMax = rt.offsetMax;
            }
        }

        public enum Axis { Horizontal, Vertical }
    }
}
