/*
 * Key-value store in which each key either holds its own value or is bound to a getter/setter pair
 * that reads and writes a variable elsewhere. Reads and writes try the bound delegates first and
 * fall back to the stored dictionary, so a bound key's value lives only in its variable.
 * GetUnboundValuesDictionaryClone copies the stored values out, and PopulateFromDictionary feeds
 * entries back through SetValue, so bound keys receive them through their setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Quatabex.Utility
{
    /// <summary>
    /// A blackboard that can be bound to a variable. This way, there is only a single place where the actual value is stored.
    /// </summary>
    public class BinderBlackboard : MonoBehaviour, IBlackBoard
    {
        // Even if a key is not bound, we are still tracking a value associated with it (as if the key were bound to a variable value). 
        private readonly Dictionary<string, object> _keyToValueDict = new();
        /// <summary>
        /// Getters and setters are added and removed together by BindKeyToVariable, UnbindKey and
        /// UnbindAll, so a key bound in one dictionary is bound in the other.
        /// </summary>
        private readonly Dictionary<string, Func<object>> _keyToGetterDict = new();
        private readonly Dictionary<string, Action<object>> _keyToSetterDict = new();

        public readonly static string DialogCountPrefix = "DialogCount_";

        public readonly static string NpcDialogTotalCountPrefix = "NPCDialogTotalCount_";
        public readonly static string WareSellCountPrefix = "WareSellCount_";
        public readonly static string WareSellTotalCount = "WareSellTotalCount";

        /// <summary>
        /// A getter wins over a stored value for the same key; an unknown key logs an error and
        /// returns null rather than throwing.
        /// </summary>
        public object GetValue(string key)
        {
            if (_keyToGetterDict.ContainsKey(key))
            {
                return _keyToGetterDict[key].Invoke();
            }
            if (_keyToValueDict.ContainsKey(key))
            {
                return _keyToValueDict[key];
            }
            Debug.LogError($"[{nameof(BinderBlackboard)}]: Could not find value or getter for key: {key}");
            return null; 
        }
        
        public bool ContainsKey(string key)
        {
            return _keyToValueDict.ContainsKey(key) || _keyToGetterDict.ContainsKey(key);
        }
        
        /// <summary>
        /// A key that already has a stored value is refused. Dictionary.Add throws for a key that
        /// is already bound, so a key must be unbound before it is bound again.
        /// </summary>
        public void BindKeyToVariable(string key, Func<object> getter, Action<object> setter)
        {
            if (_keyToValueDict.ContainsKey(key))
            {
                Debug.LogError("You are trying to bind a key to a variable, but the key is already associated with a value.", gameObject);
                return;
            }
            
            _keyToGetterDict.Add(key, getter);
            _keyToSetterDict.Add(key, setter);
        }

        public void UnbindKey(string key)
        {
            _keyToGetterDict.Remove(key);
            _keyToSetterDict.Remove(key);
        }
        
        /// <summary>
        /// With no setter bound, the value is stored, creating the entry or overwriting it.
        /// </summary>
        public void SetValue(string key, object value)
        {
            if (_keyToSetterDict.ContainsKey(key))
            {
                _keyToSetterDict[key].Invoke(value);
            }
            else
            {
                _keyToValueDict[key] = value;
            }
        }

        /// <summary>
        /// Only stored values are removed here; bindings stay in place until UnbindKey or
        /// UnbindAll.
        /// </summary>
        public void RemoveValue(string key)
        {
            _keyToValueDict.Remove(key);
        }

        public void ClearValues()
        {
            _keyToValueDict.Clear();
        }

        public void UnbindAll()
        {
            _keyToGetterDict.Clear();
            _keyToSetterDict.Clear();
        }

        /// <summary>
        /// Bound keys are left out because their values live in the bound variables. The copy is
        /// shallow: the new dictionary holds the same value objects.
        /// </summary>
        public Dictionary<string, object> GetUnboundValuesDictionaryClone()
        {
            return new Dictionary<string, object>(_keyToValueDict);
        }

        public void PopulateFromDictionary(Dictionary<string, object> dictionary)
        {
            foreach (var kvp in dictionary)
            {
                if (kvp.Key != null && kvp.Value != null) 
                {
                    // Doubles are narrowed to float before storing, so 2.5 arrives as 2.5f; every
                    // other entry goes through SetValue unchanged.
                    if (kvp.Value is double doubleValue)
                    {
                        SetValue(kvp.Key, (float)doubleValue);
                        continue;
                    }
                }
                SetValue(kvp.Key, kvp.Value);
            }
        }

        public string[] GetBoundedKeys()
        {
            return _keyToGetterDict.Keys.ToArray();
        }
    }
}
