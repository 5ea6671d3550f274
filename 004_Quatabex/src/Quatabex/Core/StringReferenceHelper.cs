/*
 * Holds, in one asset reached through its singleton base, the localized texts used by shelves, the
 * interaction prompt and customer personalities. Shelf messages are handed out as LocalizedString
 * references for callers to resolve. The prompt and personality names are resolved to strings in
 * the current language on each call.
 */
using System;
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    /// <summary>
    /// The localized texts shared by several parts of the game (shelf messages, interaction prompt, personalities).
    /// </summary>
    [CreateAssetMenu(fileName = "StringReferenceHelper", menuName = "Quatabex/Databases/String Reference Helper")]
    public class StringReferenceHelper : SingletonScriptableObject<StringReferenceHelper>
    {
        /// <summary>
        /// Pairs a personality spelling with its translation; the spelling is matched against the
        /// text of the value given to PersonalityTypeToLocalizedString.
        /// </summary>
        [Serializable]
        public class PersonalityName
        {
            [Tooltip("The personality's name as the game spells it.")]
            public string personality;
            public LocalizedString nameRef;
        }

        [Header("Shelves")]
        [SerializeField] private LocalizedString itemsOnlyRef;
        [SerializeField] private LocalizedString itemsOnlyBodyRef;
        [SerializeField] private LocalizedString coolingNeededRef;
        [SerializeField] private LocalizedString coolingNeededBodyRef;
        [SerializeField] private LocalizedString noCoolingNeededRef;
        [SerializeField] private LocalizedString noCoolingNeededBodyRef;

        [Header("Interaction")]
        [SerializeField] private LocalizedString interactRef;

        [Header("Customers")]
        [SerializeField] private List<PersonalityName> personalityNames = new List<PersonalityName>();

        /// <summary>
        /// Returned unresolved, so callers fetch the text in the current language themselves.
        /// </summary>
        public LocalizedString ItemsOnlyRef => itemsOnlyRef;
        public LocalizedString ItemsOnlyBodyRef => itemsOnlyBodyRef;
        public LocalizedString CoolingNeededRef => coolingNeededRef;
        public LocalizedString CoolingNeededBodyRef => coolingNeededBodyRef;
        public LocalizedString NoCoolingNeededRef => noCoolingNeededRef;
        public LocalizedString NoCoolingNeededBodyRef => noCoolingNeededBodyRef;

        /// <summary>The interaction prompt, in the current language.</summary>
        public string InteractRef => interactRef.GetLocalizedString();

        /// <summary>The localized name of a personality; its own name when no translation is listed.</summary>
        public string PersonalityTypeToLocalizedString(object personality)
        {
            // Any value works as input through its ToString, so an enum value is matched by its
            // name; null becomes an empty key.
            string key = personality?.ToString() ?? "";
            // Entries are checked in list order and the first match wins, so a duplicate spelling
            // further down is never used.
            foreach (var entry in personalityNames)
            {
                // Case is ignored, and an entry whose reference is null or empty is skipped, so a
                // later entry or the raw key is used instead.
                if (string.Equals(entry.personality, key, StringComparison.OrdinalIgnoreCase) && entry.nameRef != null && !entry.nameRef.IsEmpty)
                {
                    return entry.nameRef.GetLocalizedString();
                }
            }

            // Without a usable translation, the value's own spelling comes back as the displayed
            // name.
            return key;
        }
    }
}
