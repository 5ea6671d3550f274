// Stand-in for UnityEngine's UI module (not available here): Canvas, CanvasGroup and RectTransformUtility. They hold
// values; the UI graphics read them to decide what `screen` shows and what a click reaches.
namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    [DisallowMultipleComponent]
    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public int sortingOrder { get; set; }
        public bool overrideSorting { get; set; }
        public float referencePixelsPerUnit { get; set; } = 100f;

        /// <summary>Layout and meshes are not computed here: nothing to flush.</summary>
        public static void ForceUpdateCanvases() { }
    }

    [DisallowMultipleComponent]
    public sealed class CanvasGroup : Behaviour
    {
        [SerializeField] float m_Alpha = 1f;
        [SerializeField] bool m_Interactable = true;
        [SerializeField] bool m_BlocksRaycasts = true;
        [SerializeField] bool m_IgnoreParentGroups;

        public float alpha { get => m_Alpha; set => m_Alpha = Mathf.Clamp01(value); }
        public bool interactable { get => m_Interactable; set => m_Interactable = value; }
        public bool blocksRaycasts { get => m_BlocksRaycasts; set => m_BlocksRaycasts = value; }
        public bool ignoreParentGroups { get => m_IgnoreParentGroups; set => m_IgnoreParentGroups = value; }

        /// <summary>Stand-in only: the product of the enabled groups' alphas from t up, stopping after a group that
        /// ignores its parents; 0 when a Canvas on the way is disabled.</summary>
        internal static float EffectiveAlpha(Transform t)
        {
            float a = 1f;
            bool groupsDone = false;
            for (; t != null; t = t.parent)
            {
                var canvas = t.GetComponent<Canvas>();
                if (canvas != null && !canvas.enabled) return 0f;
                if (groupsDone) continue;
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    a *= Mathf.Clamp01(g.alpha);
                    if (g.ignoreParentGroups) groupsDone = true;
                }
            }
            return a;
        }

        /// <summary>Stand-in only: false when an enabled group from t up (to one that ignores its parents) forbids interaction.</summary>
        internal static bool AllowsInteraction(Transform t)
        {
            for (; t != null; t = t.parent)
                foreach (var g in t.GetComponents<CanvasGroup>())
                {
                    if (!g.enabled) continue;
                    if (!g.interactable) return false;
                    if (g.ignoreParentGroups) return true;
                }
            return true;
        }
    }

    public static class RectTransformUtility
    {
        /// <summary>The screen point on the rectangle's plane, in the rectangle's local space. With no camera the
        /// canvas is an overlay whose world units are screen pixels.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 world = cam == null ? new Vector3(screenPoint.x, screenPoint.y, 0f) : cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, 0f));
            world.z = rect.position.z;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }
}
