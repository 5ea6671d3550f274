using System;
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>Every belonging, found by StringId (case-insensitive). Loaded at "SingletonSO/BelongingDatabase".</summary>
    [CreateAssetMenu(fileName = "BelongingDatabase", menuName = "Quatabex/Items/Belonging Database")]
    public class BelongingDatabase : SingletonScriptableObject<BelongingDatabase>
    {
        [SerializeField] private List<Belonging> belongings = new();

        /// <summary>The belonging with that StringId; null (and an error) when there is none.</summary>
        public Belonging GetBelonging(string stringId)
        {
            foreach (Belonging belonging in belongings)
            {
                if (belonging && string.Equals(belonging.StringId, stringId, StringComparison.OrdinalIgnoreCase))
                    return belonging;
            }
            Debug.LogError($"[{nameof(BelongingDatabase)}]: No belonging with string id \"{stringId}\".", this);
            return null;
        }
    }
}
