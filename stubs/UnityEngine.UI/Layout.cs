// Stand-in for Unity UI's layout and scrolling components (not available here): layout is not computed (the
// rebuild calls have nothing to do); ScrollRect works out its normalized position from the content and viewport rects.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Holds no sizes here, unlike Unity's LayoutElement with its minimum, preferred and flexible
    /// width and height.
    /// </summary>
    public class LayoutElement : UIBehaviour { }

    /// <summary>
    /// Groups here hold no padding, spacing or child alignment, which Unity's layout groups have.
    /// </summary>
    public abstract class LayoutGroup : UIBehaviour { }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup { }

    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }

    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] RectTransform m_Content;
        [SerializeField] RectTransform m_Viewport;
        [SerializeField] bool m_Horizontal = true;
        [SerializeField] bool m_Vertical = true;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new();

        public RectTransform content { get => m_Content; set => m_Content = value; }
        public RectTransform viewport { get => m_Viewport; set => m_Viewport = value; }
        public bool horizontal { get => m_Horizontal; set => m_Horizontal = value; }
        public bool vertical { get => m_Vertical; set => m_Vertical = value; }
        public ScrollRectEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }

        RectTransform ViewRect => m_Viewport != null ? m_Viewport : (RectTransform)transform;

        public float horizontalNormalizedPosition { get => GetNormalized(0); set => SetNormalized(value, 0); }
        public float verticalNormalizedPosition { get => GetNormalized(1); set => SetNormalized(value, 1); }
        public Vector2 normalizedPosition
        {
            get => new Vector2(GetNormalized(0), GetNormalized(1));
            set { SetNormalized(value.x, 0); SetNormalized(value.y, 1); }
        }

        // The content's rectangle in the viewport's local space: min and size along the axis.
        (float min, float size) ContentSpan(int axis)
        {
            var corners = new Vector3[4];
            m_Content.GetWorldCorners(corners);
            float lo = float.MaxValue, hi = float.MinValue;
            foreach (var c in corners)
            {
                float v = axis == 0 ? ViewRect.InverseTransformPoint(c).x : ViewRect.InverseTransformPoint(c).y;
                lo = Mathf.Min(lo, v);
                hi = Mathf.Max(hi, v);
            }
            return (lo, hi - lo);
        }

        (float min, float size) ViewSpan(int axis)
        {
            var r = ViewRect.rect;
            return axis == 0 ? (r.xMin, r.width) : (r.yMin, r.height);
        }

        float GetNormalized(int axis)
        {
            if (m_Content == null) return 0f;
            var (cMin, cSize) = ContentSpan(axis);
            var (vMin, vSize) = ViewSpan(axis);
            if (cSize <= vSize || Mathf.Approximately(cSize, vSize)) return vMin > cMin ? 1f : 0f;
            return (vMin - cMin) / (cSize - vSize);
        }

        void SetNormalized(float value, int axis)
        {
            if (m_Content == null) return;
            var (cMin, cSize) = ContentSpan(axis);
            var (vMin, vSize) = ViewSpan(axis);
            float delta = vMin - value * (cSize - vSize) - cMin;
            if (Mathf.Abs(delta) <= 0.01f) return;
            var pos = m_Content.anchoredPosition;
            if (axis == 0) pos.x += delta; else pos.y += delta;
            m_Content.anchoredPosition = pos;
            // Raised at once on each change made through the setters; Unity's ScrollRect raises
            // onValueChanged from LateUpdate when content, view or position changed.
            m_OnValueChanged.Invoke(normalizedPosition);
        }
    }
}
