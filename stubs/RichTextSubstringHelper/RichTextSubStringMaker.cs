// Stand-in for RichTextSubstringHelper (not available here): walks a TextMeshPro rich-text string one visible
// character at a time and gives the prefix shown so far with its open tags closed.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RichTextSubstringHelper
{
    public class RichTextSubStringMaker
    {
        // A piece of the text: one visible character (a sprite or line-break tag counts as one), or another tag.
        readonly struct Piece
        {
            public readonly int End;
            public readonly bool Visible, Closing;
            public readonly string Tag;
            public Piece(int end, bool visible, string tag, bool closing) { End = end; Visible = visible; Tag = tag; Closing = closing; }
        }

        // Tags TextMeshPro never closes.
        static readonly HashSet<string> VoidTags = new() { "br", "sprite", "space", "pos", "page", "alpha" };

        readonly string _text;
        readonly List<Piece> _pieces = new();
        int _consumed; // pieces taken so far

        public RichTextSubStringMaker(string text)
        {
            _text = text ?? "";
            bool noparse = false;
            for (int i = 0; i < _text.Length;)
            {
                if (_text[i] == '<' && TryReadTag(i, out int end, out string tag, out bool closing, out bool selfClosing)
                    && (!noparse || (tag == "noparse" && closing)))
                {
                    if (tag == "noparse") noparse = !closing;
                    bool visible = (tag == "sprite" || tag == "br") && !closing;
                    _pieces.Add(new Piece(end, visible, selfClosing || VoidTags.Contains(tag) ? null : tag, closing));
                    i = end;
                    continue;
                }
                int len = char.IsHighSurrogate(_text[i]) && i + 1 < _text.Length && char.IsLowSurrogate(_text[i + 1]) ? 2 : 1;
                i += len;
                _pieces.Add(new Piece(i, true, null, false));
            }
        }

        bool TryReadTag(int start, out int end, out string tag, out bool closing, out bool selfClosing)
        {
            end = 0; tag = null; closing = false; selfClosing = false;
            int close = _text.IndexOf('>', start + 1);
            if (close < 0) return false;
            string body = _text.Substring(start + 1, close - start - 1);
            closing = body.StartsWith("/");
            if (closing) body = body.Substring(1);
            if (body.Length == 0 || body.Contains('<') || !(char.IsLetter(body[0]) || body[0] == '#')) return false;
            selfClosing = body.EndsWith("/");
            int stop = body.IndexOfAny(new[] { '=', ' ', '/' });
            tag = (stop < 0 ? body : body.Substring(0, stop)).ToLowerInvariant();
            if (tag.StartsWith("#")) tag = "color";
            end = close + 1;
            return true;
        }

        public bool IsConsumable() => _pieces.Skip(_consumed).Any(p => p.Visible);

        // Takes the tags before the next visible character, and that character.
        public void Consume()
        {
            if (!IsConsumable()) return;
            while (!_pieces[_consumed++].Visible) { }
        }

        // The text up to the last consumed character, with the tags still open there closed.
        public string GetRichText()
        {
            if (_consumed == 0) return "";
            var open = new List<string>();
            foreach (var p in _pieces.Take(_consumed).Where(p => p.Tag != null))
            {
                if (!p.Closing) open.Add(p.Tag);
                else if (open.LastIndexOf(p.Tag) is var k and >= 0) open.RemoveAt(k);
            }
            var sb = new StringBuilder(_text, 0, _pieces[_consumed - 1].End, _text.Length + open.Count * 8);
            for (int k = open.Count - 1; k >= 0; k--) sb.Append("</").Append(open[k]).Append('>');
            return sb.ToString();
        }
    }

    public static class RichTextSubStringExtensions
    {
        // The first `length` visible characters of a rich text, its tags kept balanced.
        public static string RichTextSubString(this string text, int length)
        {
            var maker = new RichTextSubStringMaker(text);
            for (int i = 0; i < length && maker.IsConsumable(); i++) maker.Consume();
            return maker.GetRichText();
        }
    }
}
