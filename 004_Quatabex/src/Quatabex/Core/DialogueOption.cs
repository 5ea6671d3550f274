/*
 * Decides whether a dialogue option may be played. IsValid needs a Yarn program, a play count
 * below maxPlayCount when that limit is set, and a condition set that holds. The set checks each
 * DialogueCondition in turn and stops at the first false one. Each condition reads a variable
 * through VariableUtils and compares it with its value text: as numbers when both sides read as
 * one, and as text otherwise.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// One conversation an NPC can have: its Yarn program, how it is shown, and when it may be chosen.
    /// Fallback options are the small talk used when no story option is available.
    /// </summary>
    [Serializable]
    public class DialogueOption
    {
        public YarnProgram yarnProgram;
        public DialogueType dialogueType = DialogueType.Blocking;

        [Tooltip("Small talk, chosen only when no story option is available.")]
        [SerializeField] private bool isFallback;
        [Tooltip("After this option has been played, may another non-fallback option be chosen on the same day?")]
        public bool allowFurtherNonFallback;
        [Tooltip("Among the valid options of the same kind, the highest priority is chosen.")]
        public int priority;
        [Tooltip("How often this option may be played in total; 0 for no limit.")]
        public int maxPlayCount;
        [Tooltip("Conditions on blackboard variables that must all hold.")]
        public DialogueConditionSet conditions = new();

        public bool IsFallback => isFallback;

        public bool IsValid()
        {
            if (yarnProgram == null) return false;
            // With a maxPlayCount of 3, the option becomes invalid once DialogueUtils counts three
            // plays.
            if (maxPlayCount > 0 && DialogueUtils.GetDialogueCount(yarnProgram) >= maxPlayCount) return false;
            // A null condition set counts as holding.
            return conditions == null || conditions.Evaluate();
        }
    }

    public enum DialogueConditionComparison
    {
        Equal,
        NotEqual,
        Less,
        LessOrEqual,
        Greater,
        GreaterOrEqual,
        IsDefined,
        IsNotDefined
    }

    /// <summary>A comparison of a variable ("$Name", "$Player.Name", "$NpcName.Name") with a value.</summary>
    [Serializable]
    public class DialogueCondition
    {
        public string variablePath;
        public DialogueConditionComparison comparison = DialogueConditionComparison.Equal;
        public string value;

        public bool Evaluate()
        {
            // An unparsable path makes the condition false, so the option holding it is invalid.
            if (!VariableUtils.ParseVariablePath(variablePath, out var blackboard, out string variableName))
            {
                Debug.LogError($"[{nameof(DialogueCondition)}]: Invalid variable path: {variablePath}");
                return false;
            }

            bool defined = blackboard.ContainsKey(variableName);
            // The value field is ignored by the two definedness checks.
            if (comparison == DialogueConditionComparison.IsDefined) return defined;
            if (comparison == DialogueConditionComparison.IsNotDefined) return !defined;

            object current = defined ? blackboard.GetValue(variableName) : null;
            int order = Compare(current, value);
            // Any other comparison value yields false.
            return comparison switch
            {
                DialogueConditionComparison.Equal => order == 0,
                DialogueConditionComparison.NotEqual => order != 0,
                DialogueConditionComparison.Less => order < 0,
                DialogueConditionComparison.LessOrEqual => order <= 0,
                DialogueConditionComparison.Greater => order > 0,
                DialogueConditionComparison.GreaterOrEqual => order >= 0,
                _ => false
            };
        }

        // Numbers (and bools as 0/1) compare by value; anything else by text. A missing variable counts as 0.
        private static int Compare(object current, string expected)
        {
            bool expectedIsNumber = TryNumber(expected, out double expectedNumber);
            // A current value of 5 against "10" compares 5 with 10; against "abc" it compares the
            // texts "5" and "abc"; a missing variable against "0" is equal.
            if (TryNumber(current ?? 0, out double currentNumber) && expectedIsNumber)
            {
                return currentNumber.CompareTo(expectedNumber);
            }
            return string.Compare(current?.ToString() ?? "", expected ?? "", StringComparison.OrdinalIgnoreCase);
        }

        private static bool TryNumber(object o, out double number)
        {
            switch (o)
            {
                case bool b: number = b ? 1 : 0; return true;
                case int i: number = i; return true;
                case long l: number = l; return true;
                case float f: number = f; return true;
                case double d: number = d; return true;
                // Checked before number parsing, so "True" and "false" read as 1 and 0;
                // bool.TryParse ignores case.
                case string s when bool.TryParse(s, out bool sb): number = sb ? 1 : 0; return true;
                // With the invariant culture, "1.5" parses with a dot whatever the system locale.
                case string s: return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
                default: number = 0; return false;
            }
        }
    }

    /// <summary>Conditions that must all hold; an empty set always holds.</summary>
    [Serializable]
    public class DialogueConditionSet
    {
        public List<DialogueCondition> conditions = new();

        public bool Evaluate()
        {
            // A null list holds, like an empty one.
            if (conditions == null) return true;
            foreach (var condition in conditions)
            {
                // Null entries are skipped, and later conditions are not evaluated once one fails.
                if (condition != null && !condition.Evaluate()) return false;
            }
            return true;
        }
    }
}
