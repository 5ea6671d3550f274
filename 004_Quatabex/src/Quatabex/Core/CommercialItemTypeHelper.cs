using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    /// <summary>
    /// Per trade category settings: the localized name shown for it and the discount granted on a crate of it.
    /// </summary>
    public class CommercialItemTypeHelper : SingletonFindableMonobehavior<CommercialItemTypeHelper>
    {
        [Serializable]
        public class TypeSettings
        {
            public CommercialItemType type;
            public LocalizedString displayName;
            [Tooltip("Subtracted from the price of a crate of this category.")]
            public int crateDiscount;
        }

        [SerializeField] private List<TypeSettings> typeSettings = new();

        /// <summary>The category's localized name, else its enum name split into words.</summary>
        public string EnumToString(CommercialItemType type)
        {
            TypeSettings settings = Find(type);
            if (settings != null && settings.displayName != null && !settings.displayName.IsEmpty)
            {
                return settings.displayName.GetLocalizedString();
            }
            return Regex.Replace(type.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }

        /// <summary>The discount on a crate of the category (never negative).</summary>
        public int CalculateTypeDiscount(CommercialItemType type)
        {
            TypeSettings settings = Find(type);
            return settings == null ? 0 : Mathf.Max(0, settings.crateDiscount);
        }

        private TypeSettings Find(CommercialItemType type)
        {
            foreach (TypeSettings settings in typeSettings)
            {
                if (settings != null && settings.type == type)
                    return settings;
            }
            return null;
        }
    }
}
