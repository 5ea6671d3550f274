// Stand-in for Unity UI's graphics (not available here): Graphic, MaskableGraphic, Image and Text hold their values;
// nothing is drawn, but IShownOnScreen tells `screen` what would be visible.
using System.Text;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] protected Material m_Material;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;

        public virtual Color color { get => m_Color; set => m_Color = value; }
        public virtual bool raycastTarget { get => m_RaycastTarget; set => m_RaycastTarget = value; }
        /// <summary>
        /// With no material set this returns null; Unity's getter gives the graphic's default
        /// material instead.
        /// </summary>
        public virtual Material material { get => m_Material; set => m_Material = value; }
        public RectTransform rectTransform => transform as RectTransform;
        /// <summary>
        /// Takes the nearest canvas above even when it is disabled or inactive; Unity's Graphic
        /// takes the nearest active and enabled one.
        /// </summary>
        public Canvas canvas => GetComponentInParent<Canvas>(true);

        public virtual void SetNativeSize() { }

        /// <summary>Stand-in only: color alpha times the CanvasGroups above (UI graphics live on a canvas).</summary>
        protected virtual float VisibleAlpha() => color.a * CanvasGroup.EffectiveAlpha(transform);

        /// <summary>Stand-in only: the `screen` line of a text graphic, or null when nothing would be seen.</summary>
        protected string ShownText(string visibleText)
        {
            if (!enabled || string.IsNullOrWhiteSpace(visibleText) || VisibleAlpha() <= 0f) return null;
            return "text \"" + visibleText.Replace("\r", "").Replace("\n", "\\n").Replace("\"", "\\\"") + "\"";
        }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic, IShownOnScreen
    {
        [SerializeField] Sprite m_Sprite;
        [SerializeField] bool m_PreserveAspect;

        public Sprite sprite { get => m_Sprite; set => m_Sprite = value; }
        public bool preserveAspect { get => m_PreserveAspect; set => m_PreserveAspect = value; }

        /// <summary>Sizes the rectangle to the sprite's pixels at the canvas's reference pixels per unit.</summary>
        public override void SetNativeSize()
        {
            if (sprite == null || rectTransform == null) return;
            float scale = (canvas != null ? canvas.referencePixelsPerUnit : 100f) / sprite.pixelsPerUnit;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(sprite.rect.width * scale, sprite.rect.height * scale);
        }

        public string Shown() => enabled && sprite != null && VisibleAlpha() > 0f ? $"image {sprite.name}{Material.FloatValues(material?.Values)}" : null;
    }

    public class Text : MaskableGraphic, IShownOnScreen
    {
        [SerializeField] protected string m_Text = "";
        [SerializeField] bool m_RichText = true;

        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
        public bool supportRichText { get => m_RichText; set => m_RichText = value; }

        public string Shown() => ShownText(supportRichText ? RichText.Strip(text) : text);
    }

    /// <summary>Stand-in only: removes the rich-text tags that Unity UI and TextMeshPro render as formatting.</summary>
    internal static class RichText
    {
        static readonly string[] Tags =
        {
            "a", "align", "allcaps", "alpha", "b", "br", "color", "cspace", "font", "font-weight", "gradient", "i",
            "indent", "line-height", "line-indent", "link", "lowercase", "margin", "margin-left", "margin-right", "mark",
            "material", "mspace", "nobr", "noparse", "page", "pos", "quad", "rotate", "s", "size", "smallcaps", "space",
            "sprite", "strikethrough", "style", "sub", "sup", "u", "underline", "uppercase", "voffset", "width",
        };

        static bool IsTag(string inner)
        {
            if (inner.Length == 0 || inner.IndexOf('<') >= 0) return false;
            if (inner[0] == '#') return inner.Length is 4 or 5 or 7 or 9 && IsHex(inner.Substring(1));
            if (inner[0] == '/') inner = inner.Substring(1);
            int end = 0;
            while (end < inner.Length && (char.IsLetter(inner[end]) || inner[end] == '-')) end++;
            if (end < inner.Length && inner[end] != '=' && inner[end] != ' ') return false;
            return System.Array.IndexOf(Tags, inner.Substring(0, end).ToLowerInvariant()) >= 0;
        }

        static bool IsHex(string s)
        {
            foreach (char c in s) if (!(char.IsDigit(c) || "abcdefABCDEF".IndexOf(c) >= 0)) return false;
            return true;
        }

        public static string Strip(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('<') < 0) return text ?? "";
            var sb = new StringBuilder(text.Length);
            bool noparse = false;
            for (int i = 0; i < text.Length; i++)
            {
                int close = text[i] == '<' ? text.IndexOf('>', i + 1) : -1;
                if (close > 0)
                {
                    string inner = text.Substring(i + 1, close - i - 1).Trim();
                    string name = inner.ToLowerInvariant();
                    if (noparse ? name == "/noparse" : IsTag(inner))
                    {
                        if (name == "noparse") noparse = true;
                        else if (name == "/noparse") noparse = false;
                        else if (name == "br") sb.Append('\n');
                        i = close;
                        continue;
                    }
                }
                sb.Append(text[i]);
            }
            return sb.ToString();
        }
    }
}
