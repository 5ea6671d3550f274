/*
 * Resolves variable paths to a blackboard and a key, and fills {$path} tokens in texts with
 * blackboard values. ParseVariablePath splits the path at its first dot into a scope and a name.
 * GetBlackboard maps the scope to the global data, the player or a named NPC in the scene.
 * ReplaceVariablesWithValues applies this to each token and formats the value through FormatValue.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Variable paths shared by the dialogue scripts and the UI texts: "$Name" is a key of the global
    /// blackboard, "$Scope.Name" a key of the blackboard of a scope: Global, Player, or the name of an NPC
    /// in the scene.
    /// </summary>
    public static class VariableUtils
    {
        public const string GlobalScope = "Global";
        public const string PlayerScope = "Player";

        // {$Name} or {$Scope.Name} inside a text.
        private static readonly Regex VariableTokenRegex = new(@"\{\s*(\$[\w.]+)\s*\}");

        public static bool ParseVariablePath(string variablePath, out IBlackBoard blackboard, out string variableName)
        {
            blackboard = null;
            variableName = null;
            if (string.IsNullOrWhiteSpace(variablePath)) return false;

            string path = variablePath.Trim();
            // The leading $ is optional, so "$Player.x" and "Player.x" parse the same way.
            if (path.StartsWith("$")) path = path.Substring(1);
            if (path.Length == 0) return false;

            // Only the first dot splits the path, so "Player.a.b" gives scope Player and name
            // "a.b". A path with no dot uses the global scope.
            int dot = path.IndexOf('.');
            string scope = dot < 0 ? GlobalScope : path.Substring(0, dot);
            variableName = dot < 0 ? path : path.Substring(dot + 1);
            // A trailing dot, as in "Player.", leaves an empty name, and parsing fails.
            if (variableName.Length == 0) return false;

            blackboard = GetBlackboard(scope);
            return blackboard != null;
        }

        /// <summary>Replaces every {$path} of the text with the current value of that variable.</summary>
        public static string ReplaceVariablesWithValues(this string text)
        {
            if (string.IsNullOrEmpty(text)) return text ?? string.Empty;

            return VariableTokenRegex.Replace(text, match =>
            {
                if (!ParseVariablePath(match.Groups[1].Value, out var blackboard, out var variableName))
                {
                    Debug.LogWarning($"[{nameof(VariableUtils)}]: Invalid variable path in text: {match.Value}");
                    // An unresolvable path leaves the token in the text unchanged, braces
                    // included.
                    return match.Value;
                }
                // A missing key shows as "0". A key that holds null shows as an empty string
                // through FormatValue.
                return blackboard.ContainsKey(variableName) ? FormatValue(blackboard.GetValue(variableName)) : "0";
            });
        }

        private static IBlackBoard GetBlackboard(string scope)
        {
            // The Global and Player scope names match in any letter case. Any other scope is
            // looked up as an NPC name.
            if (string.Equals(scope, GlobalScope, StringComparison.OrdinalIgnoreCase))
            {
                var globals = SingletonFindableMonobehavior<GlobalDataManager>.Instance;
                return globals ? globals.Blackboard : null;
            }

            if (string.Equals(scope, PlayerScope, StringComparison.OrdinalIgnoreCase))
            {
                return PlayerController.Instance ? PlayerController.Instance.BlackBoard : null;
            }

            if (!NPC.IsNPCInTheScene(scope)) return null;
            NPC npc = NPC.GetNPCByName(scope);
            // Returns null when the NPC has no BinderBlackboard on itself or on a child.
            return npc ? npc.GetComponentInChildren<BinderBlackboard>() : null;
        }

        private static string FormatValue(object value)
        {
            switch (value)
            {
                case null:
                    return string.Empty;
                // Near-whole floats print without decimals, so 3.0000001f prints "3". A value such
                // as 2.5f falls through to IFormattable and prints "2.5" with a dot in every
                // culture.
                case float f when Mathf.Approximately(f, Mathf.Round(f)):
                    return Mathf.RoundToInt(f).ToString(CultureInfo.InvariantCulture);
                // A double within 1e-6 of a whole number is rounded through long, so 4.0000000001
                // prints "4".
                case double d when Math.Abs(d - Math.Round(d)) < 1e-6:
                    return ((long)Math.Round(d)).ToString(CultureInfo.InvariantCulture);
                case IFormattable formattable:
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }
    }
}
