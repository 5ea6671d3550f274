/*
 * Backs Yarn's variable storage with the game's blackboards instead of a store of its own.
 * VariableUtils.ParseVariablePath splits each variable path into a blackboard and a variable name.
 * SetValue writes bool, number or string values there, and GetValue reads them back. Yarn's null
 * value comes back when the path is invalid or the key is missing. Reset does nothing and Clear
 * throws.
 */
using System;
using Quatabex.Utility;
using UnityEngine;
using Yarn.Unity;

namespace Quatabex.Core
{
    public class QuatabexToYarnVariableStorage : VariableStorageBehaviour
    {
        /// <summary>
        /// There is nothing to reset, since every value lives on a blackboard outside this
        /// component.
        /// </summary>
        public override void ResetToDefaults()
        {
        }

        public override void SetValue(string variablePath, Yarn.Value value)
        {
            if (VariableUtils.ParseVariablePath(variablePath, out var blackboard, out string variableName))
            {
                switch (value.type)
                {
                    case Yarn.Value.Type.Bool:
                        blackboard.SetValue(variableName, value.AsBool);
                        break;
                    case Yarn.Value.Type.Number:
                        blackboard.SetValue(variableName, value.AsNumber);
                        break;
                    case Yarn.Value.Type.String:
                        blackboard.SetValue(variableName, value.AsString);
                        break;
                    default:
                        // Any other Yarn value type, including null, throws instead of being
                        // stored.
                        throw new NotImplementedException();
                }
            }
            else
            {
                Debug.LogError("[QuatabexToYarnVariableStorage]: Invalid variable path: " + variablePath);
            }
        }

        public override Yarn.Value GetValue(string variablePath)
        {
            if (VariableUtils.ParseVariablePath(variablePath, out var blackboard, out string variableName))
            {
                if (!blackboard.ContainsKey(variableName))
                {
                    // A missing key reads as Yarn's null value rather than an error.
                    return Yarn.Value.NULL;
                }
                // Wraps whatever object the blackboard holds, and Yarn.Value decides how to
                // convert it.
                return new Yarn.Value(blackboard.GetValue(variableName));
            }

            Debug.LogError("[QuatabexToYarnVariableStorage]: Invalid variable path: " + variablePath + ".");
            return Yarn.Value.NULL;
        }

        public override void Clear()
        {
            throw new NotImplementedException("You are not expected to touch the variable of the game from here.");
        }
    }
}
