// Stand-in for TextMeshPro's text components (not available here): they hold their text and style; nothing is
// drawn, but `screen` shows their text without rich-text tags, and GetRenderedValues estimates the text's extent.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public enum TextAlignmentOptions
    {
        TopLeft = 257, Top = 258, TopRight = 260, TopJustified = 264,
        Left = 513, Center = 514, Right = 516, Justified = 520,
        BottomLeft = 1025, Bottom = 1026, BottomRight = 1028, BottomJustified = 1032,
    }

    public class TMP_FontAsset : ScriptableObject { }

    public abstract class TMP_Text : MaskableGraphic, IShownOnScreen
    {
        [SerializeField] protected string m_text = "";
        [SerializeField] protected TMP_FontAsset m_fontAsset;
        [SerializeField] protected float m_fontSize = 36f;
        [SerializeField] protected float m_fontSizeMax = 72f;
        [SerializeField] protected TextAlignmentOptions m_textAlignment = TextAlignmentOptions.TopLeft;
        [SerializeField] protected Vector4 m_margin;

        public virtual string text { get => m_text; set => m_text = value ?? ""; }
        public TMP_FontAsset font { get => m_fontAsset; set => m_fontAsset = value; }
        public float fontSize { get => m_fontSize; set => m_fontSize = value; }
        public float fontSizeMax { get => m_fontSizeMax; set => m_fontSizeMax = value; }
        public TextAlignmentOptions alignment { get => m_textAlignment; set => m_textAlignment = value; }
        public virtual Vector4 margin { get => m_margin; set => m_margin = value; }
        public float alpha { get => color.a; set { var c = color; c.a = value; color = c; } }

        /// <summary>The text as displayed: rich-text tags removed.</summary>
        public string GetParsedText() => RichText.Strip(m_text);

        public void ForceMeshUpdate() { }

        /// <summary>The width and height of the text, estimated with no font metrics: each character advances half
        /// the font size and each line takes 1.2 times the font size.</summary>
        public Vector2 GetRenderedValues(bool onlyVisibleCharacters)
        {
            var lines = GetParsedText().Split('\n').Select(l => onlyVisibleCharacters ? l.TrimEnd() : l).ToArray();
            int longest = lines.Max(l => l.Length);
            if (longest == 0) return Vector2.zero;
            return new Vector2(longest * fontSize * 0.5f, lines.Length * fontSize * 1.2f);
        }

        public Vector2 GetRenderedValues() => GetRenderedValues(true);

        public string Shown() => ShownText(GetParsedText());
    }

    /// <summary>Text on a UI canvas.</summary>
    public class TextMeshProUGUI : TMP_Text { }

    /// <summary>Text in the world, drawn by its own renderer: canvas groups do not reach it.</summary>
    public class TextMeshPro : TMP_Text
    {
        [SerializeField] int m_SortingOrder;
        public int sortingOrder { get => m_SortingOrder; set => m_SortingOrder = value; }
        protected override float VisibleAlpha() => color.a;
    }
}
