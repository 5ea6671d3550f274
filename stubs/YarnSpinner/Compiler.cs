// Stand-in for Yarn Spinner 1 (not available here): a small compiler from plain .yarn text (title:/---/===, lines,
// <<commands>>, <<set>>, <<if>>/<<elseif>>/<<else>>/<<endif>>, <<jump>>, <<stop>>, -> shortcut options, [[links]],
// {expressions}) to the instruction lists that Yarn.Dialogue runs, with a recursive-descent expression parser.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Yarn
{
    /// <summary>
    /// Compile splits the source into nodes, with headers up to --- and a body up to ===, and a
    /// node without a title throws FormatException. BodyParser turns each body into one flat
    /// instruction list and ends blocks by indentation. Jump targets are filled in once the code
    /// they skip is emitted: JumpIfFalse and Goto for if chains, each AddOption pointing at its
    /// option's body and ShowOptions at the group's end. Text becomes a Template with {expressions}
    /// as numbered slots, and line templates go into the given string table under their line: tag
    /// or a generated id. Expressions parse by precedence into closures evaluated against the
    /// running Dialogue.
    /// </summary>
    internal sealed class YarnNode
    {
        public string Name;
        public List<string> Tags = new();
        public List<YarnCompiler.Instr> Code = new();
    }

    internal static class YarnCompiler
    {
        public delegate Value Expr(Dialogue d);
        public enum OpCode { Line, Command, Set, JumpIfFalse, Goto, AddOption, ShowOptions, RunNode, Stop }

        /// <summary>Text with {0}, {1}... where the values of Subs go; Id is its string-table key.</summary>
        public sealed class Template { public string Id, Text; public List<Expr> Subs = new(); }

        public sealed class Instr
        {
            public OpCode Op;
            public Template Text;
            public Expr Expr;
            public string Name, SetOp;
            public int Target;
        }

        public static List<YarnNode> Compile(string programName, string source, IDictionary<string, string> strings)
        {
            var nodes = new List<YarnNode>();
            var lines = (source ?? "").Replace("\r\n", "\n").Replace('\r', '\n').TrimStart('\uFEFF').Split('\n');
            int i = 0;
            while (i < lines.Length)
            {
                var headers = new Dictionary<string, string>();
                for (; i < lines.Length && lines[i].Trim() != "---"; i++)
                {
                    int c = lines[i].IndexOf(':');
                    if (c > 0) headers[lines[i][..c].Trim()] = lines[i][(c + 1)..].Trim();
                }
                if (i >= lines.Length) break;
                int start = ++i;
                while (i < lines.Length && lines[i].Trim() != "===") i++;
                if (!headers.TryGetValue("title", out var title) || title == "")
                    throw new FormatException($"{programName}: a node before line {start} has no title");
                var node = new YarnNode { Name = title };
                if (headers.TryGetValue("tags", out var tags)) node.Tags.AddRange(tags.Split(' ', StringSplitOptions.RemoveEmptyEntries));
                new BodyParser(programName, node, lines[start..i], start, strings).Parse();
                nodes.Add(node);
                i++;
            }
            return nodes;
        }

        sealed class BodyParser
        {
            readonly string _program;
            readonly YarnNode _node;
            readonly string[] _lines;
            readonly int _firstLine;
            readonly IDictionary<string, string> _strings;
            int _pos, _lineCount;

            public BodyParser(string program, YarnNode node, string[] lines, int firstLine, IDictionary<string, string> strings)
            {
                _program = program; _node = node; _lines = lines; _firstLine = firstLine; _strings = strings;
            }

            List<Instr> Code => _node.Code;

            Exception Error(string message) => new FormatException($"{_program}, node {_node.Name}, line {_firstLine + _pos + 1}: {message}");

            public void Parse()
            {
                var stray = ParseBlock(-1);
                if (stray != null) throw Error($"unexpected {stray}");
            }

            static bool Skippable(string line) { var t = line.Trim(); return t == "" || t.StartsWith("//"); }

            static int Indent(string line)
            {
                int n = 0;
                foreach (var ch in line)
                    if (ch == ' ') n++;
                    else if (ch == '\t') n += 4;
                    else break;
                return n;
            }

            int Emit(OpCode op, Template text = null, Expr expr = null, string name = null, int target = -1)
            {
                Code.Add(new Instr { Op = op, Text = text, Expr = expr, Name = name, Target = target });
                return Code.Count - 1;
            }

            /// <summary>Emits statements indented deeper than parentIndent; returns an <<elseif/else/endif>> it stops at.</summary>
            string ParseBlock(int parentIndent)
            {
                while (_pos < _lines.Length)
                {
                    var raw = _lines[_pos];
                    if (Skippable(raw)) { _pos++; continue; }
                    int indent = Indent(raw);
                    if (indent <= parentIndent) return null;
                    var t = raw.Trim();
                    if (t.StartsWith("->")) { ParseOptionGroup(indent); continue; }
                    if (t.StartsWith("<<"))
                    {
                        int end = t.IndexOf(">>", StringComparison.Ordinal);
                        if (end < 0) throw Error("command without >>");
                        var inner = t[2..end].Trim();
                        var word = inner.Split(' ', 2)[0];
                        if (word is "elseif" or "else" or "endif") return word;
                        if (word == "if") { ParseIf(parentIndent, inner[2..]); continue; }
                        ParseCommand(inner, word);
                        _pos++;
                        continue;
                    }
                    if (t.StartsWith("[[") && t.EndsWith("]]"))
                    {
                        var link = t[2..^2];
                        int bar = link.IndexOf('|');
                        if (bar < 0) Emit(OpCode.RunNode, name: link.Trim());
                        else Emit(OpCode.AddOption, MakeTemplate(link[..bar]), name: link[(bar + 1)..].Trim());
                        _pos++;
                        continue;
                    }
                    Emit(OpCode.Line, MakeTemplate(t));
                    _pos++;
                }
                return null;
            }

            void ParseCommand(string inner, string word)
            {
                var rest = inner.Length > word.Length ? inner[word.Length..].Trim() : "";
                switch (word)
                {
                    case "set":
                        var m = Regex.Match(rest, @"^(\$[\w.]+)\s*(to\b|=(?!=)|\+=|-=|\*=|/=|%=)\s*(.+)$");
                        if (!m.Success) throw Error($"bad set statement <<{inner}>>");
                        var op = m.Groups[2].Value;
                        Code.Add(new Instr { Op = OpCode.Set, Name = m.Groups[1].Value, SetOp = op == "to" ? "=" : op, Expr = ParseExpr(m.Groups[3].Value) });
                        break;
                    case "jump":
                        if (rest == "") throw Error("jump without a node name");
                        Emit(OpCode.RunNode, name: rest);
                        break;
                    case "stop":
                        Emit(OpCode.Stop);
                        break;
                    default:
                        Emit(OpCode.Command, MakeTemplate(inner, false));
                        break;
                }
            }

            void ParseIf(int parentIndent, string condition)
            {
                var toEnd = new List<int>();
                int jump = Emit(OpCode.JumpIfFalse, expr: ParseExpr(condition));
                _pos++;
                while (true)
                {
                    var stop = ParseBlock(parentIndent);
                    if (stop == null) throw Error("<<if>> without <<endif>>");
                    var t = _lines[_pos].Trim();
                    var inner = t[2..t.IndexOf(">>", StringComparison.Ordinal)].Trim();
                    _pos++;
                    if (stop == "endif")
                    {
                        if (jump >= 0) Code[jump].Target = Code.Count;
                        foreach (var g in toEnd) Code[g].Target = Code.Count;
                        return;
                    }
                    if (jump < 0) throw Error($"<<{stop}>> after <<else>>");
                    toEnd.Add(Emit(OpCode.Goto));
                    Code[jump].Target = Code.Count;
                    jump = stop == "elseif" ? Emit(OpCode.JumpIfFalse, expr: ParseExpr(inner[6..])) : -1;
                }
            }

            void ParseOptionGroup(int indent)
            {
                var optionLines = new List<int>();
                int p = _pos;
                while (true)
                {
                    while (p < _lines.Length && Skippable(_lines[p])) p++;
                    if (p >= _lines.Length || Indent(_lines[p]) != indent || !_lines[p].Trim().StartsWith("->")) break;
                    optionLines.Add(p++);
                    while (p < _lines.Length && (Skippable(_lines[p]) || Indent(_lines[p]) > indent)) p++;
                }
                var adds = new List<int>();
                foreach (var l in optionLines)
                {
                    _pos = l;
                    var text = _lines[l].Trim()[2..].Trim();
                    Expr cond = null;
                    var m = Regex.Match(text, @"<<\s*if\s+(.+?)>>\s*$");
                    if (m.Success) { cond = ParseExpr(m.Groups[1].Value); text = text[..m.Index].Trim(); }
                    adds.Add(Emit(OpCode.AddOption, MakeTemplate(text), cond));
                }
                int show = Emit(OpCode.ShowOptions);
                var toEnd = new List<int>();
                for (int k = 0; k < optionLines.Count; k++)
                {
                    Code[adds[k]].Target = Code.Count;
                    _pos = optionLines[k] + 1;
                    var stray = ParseBlock(indent);
                    if (stray != null) throw Error($"unexpected <<{stray}>> in an option");
                    toEnd.Add(Emit(OpCode.Goto));
                }
                Code[show].Target = Code.Count;
                foreach (var g in toEnd) Code[g].Target = Code.Count;
                _pos = p;
            }

            /// <summary>Turns text with {expressions} (and, for lines, trailing #tags) into a Template in the string table.</summary>
            Template MakeTemplate(string text, bool isLine = true)
            {
                var tpl = new Template();
                if (isLine)
                {
                    var tagMatch = Regex.Match(text, @"(\s+#[^\s#]+)+\s*$");
                    if (tagMatch.Success && !(tagMatch.Index > 0 && text[tagMatch.Index - 1] == '\\'))
                    {
                        foreach (var tag in tagMatch.Value.Split(new[] { ' ', '\t', '#' }, StringSplitOptions.RemoveEmptyEntries))
                            if (tag.StartsWith("line:")) tpl.Id = tag;
                        text = text[..tagMatch.Index];
                    }
                }
                var sb = new StringBuilder();
                for (int i = 0; i < text.Length; i++)
                {
                    char ch = text[i];
                    if (ch == '\\' && i + 1 < text.Length && isLine) { sb.Append(text[++i]); continue; }
                    if (ch == '{')
                    {
                        int close = text.IndexOf('}', i + 1);
                        if (close < 0) throw Error($"unclosed {{ in \"{text}\"");
                        sb.Append('{').Append(tpl.Subs.Count).Append('}');
                        tpl.Subs.Add(ParseExpr(text[(i + 1)..close]));
                        i = close;
                        continue;
                    }
                    sb.Append(ch);
                }
                tpl.Text = sb.ToString().Trim();
                if (isLine)
                {
                    tpl.Id ??= $"line:{_program}-{_node.Name}-{_lineCount++}";
                    if (_strings != null) _strings[tpl.Id] = tpl.Text;
                }
                return tpl;
            }

            Expr ParseExpr(string text)
            {
                try { return new ExprParser(text).ParseAll(); }
                catch (FormatException e) { throw Error(e.Message); }
            }
        }

        /// <summary>Recursive descent: or, and, equality, comparison, + -, * / %, unary, primary.</summary>
        sealed class ExprParser
        {
            readonly List<string> _tokens = new();
            int _i;

            static readonly Regex TokenRx = new(
                @"\s*(?:(?<t>\d+(?:\.\d+)?|""(?:\\.|[^""\\])*""|\$[\w.]+|[A-Za-z_][\w.]*|==|!=|<=|>=|&&|\|\||[-+*/%<>!(),^=]))",
                RegexOptions.Compiled);

            public ExprParser(string text)
            {
                int pos = 0;
                while (pos < text.Length)
                {
                    if (char.IsWhiteSpace(text[pos])) { pos++; continue; }
                    var m = TokenRx.Match(text, pos);
                    if (!m.Success || m.Index != pos) throw new FormatException($"cannot read expression \"{text}\" at \"{text[pos..]}\"");
                    _tokens.Add(m.Groups["t"].Value);
                    pos = m.Index + m.Length;
                }
            }

            string Peek => _i < _tokens.Count ? _tokens[_i] : null;
            bool Accept(params string[] ops) { if (Peek != null && ops.Contains(Peek)) { _i++; return true; } return false; }
            void Expect(string tok) { if (!Accept(tok)) throw new FormatException($"expected \"{tok}\" at \"{Peek ?? "end"}\""); }

            public Expr ParseAll()
            {
                var e = Or();
                if (Peek != null) throw new FormatException($"unexpected \"{Peek}\" in expression");
                return e;
            }

            Expr Or()
            {
                var l = And();
                while (true)
                {
                    if (Accept("||", "or")) { var a = l; var b = And(); l = d => new Value(a(d).AsBool || b(d).AsBool); }
                    else if (Accept("^", "xor")) { var a = l; var b = And(); l = d => new Value(a(d).AsBool ^ b(d).AsBool); }
                    else return l;
                }
            }

            Expr And()
            {
                var l = Equality();
                while (Accept("&&", "and")) { var a = l; var b = Equality(); l = d => new Value(a(d).AsBool && b(d).AsBool); }
                return l;
            }

            Expr Equality()
            {
                var l = Comparison();
                while (true)
                {
                    var a = l;
                    if (Accept("==", "is", "eq", "=")) { var b = Comparison(); l = d => new Value(a(d).Equals(b(d))); }
                    else if (Accept("!=", "neq")) { var b = Comparison(); l = d => new Value(!a(d).Equals(b(d))); }
                    else return l;
                }
            }

            Expr Comparison()
            {
                var l = Additive();
                while (true)
                {
                    var a = l;
                    if (Accept("<", "lt")) { var b = Additive(); l = d => new Value(a(d).CompareTo(b(d)) < 0); }
                    else if (Accept(">", "gt")) { var b = Additive(); l = d => new Value(a(d).CompareTo(b(d)) > 0); }
                    else if (Accept("<=", "lte")) { var b = Additive(); l = d => new Value(a(d).CompareTo(b(d)) <= 0); }
                    else if (Accept(">=", "gte")) { var b = Additive(); l = d => new Value(a(d).CompareTo(b(d)) >= 0); }
                    else return l;
                }
            }

            Expr Additive()
            {
                var l = Multiplicative();
                while (true)
                {
                    var a = l;
                    if (Accept("+")) { var b = Multiplicative(); l = d => a(d) + b(d); }
                    else if (Accept("-")) { var b = Multiplicative(); l = d => a(d) - b(d); }
                    else return l;
                }
            }

            Expr Multiplicative()
            {
                var l = Unary();
                while (true)
                {
                    var a = l;
                    if (Accept("*")) { var b = Unary(); l = d => a(d) * b(d); }
                    else if (Accept("/")) { var b = Unary(); l = d => a(d) / b(d); }
                    else if (Accept("%")) { var b = Unary(); l = d => a(d) % b(d); }
                    else return l;
                }
            }

            Expr Unary()
            {
                if (Accept("-")) { var a = Unary(); return d => -a(d); }
                if (Accept("!", "not")) { var a = Unary(); return d => new Value(!a(d).AsBool); }
                return Primary();
            }

            Expr Primary()
            {
                var t = Peek ?? throw new FormatException("expression ends too early");
                _i++;
                if (t == "(") { var e = Or(); Expect(")"); return e; }
                if (char.IsDigit(t[0]))
                {
                    var n = new Value(float.Parse(t, CultureInfo.InvariantCulture));
                    return _ => n;
                }
                if (t[0] == '"')
                {
                    var s = new Value(Regex.Unescape(t[1..^1]));
                    return _ => s;
                }
                if (t[0] == '$') return d => d.GetVariable(t);
                if (t == "true" || t == "false") { var b = new Value(t == "true"); return _ => b; }
                if (t == "null") return _ => Value.NULL;
                if (char.IsLetter(t[0]) || t[0] == '_')
                {
                    Expect("(");
                    var args = new List<Expr>();
                    if (!Accept(")"))
                    {
                        do args.Add(Or()); while (Accept(","));
                        Expect(")");
                    }
                    var arr = args.ToArray();
                    return d => d.CallFunction(t, arr.Select(a => a(d)).ToArray());
                }
                throw new FormatException($"unexpected \"{t}\" in expression");
            }
        }
    }
}
