/*
 * Describes one purchasable customization option: its lookup ID, price and localized display name.
 */
using UnityEngine.Localization;
using UnityEngine;

namespace Quatabex.Core
{
    [CreateAssetMenu(fileName = "New Customizable Setting", menuName = "Quatabex/Customizables/Customizable Setting")]
    public class CustomizableSetting : ScriptableObject
    {
        public string stringID;

        public int Price;

        public LocalizedString nameRef;
        /// <summary>
        /// Resolves the localized name again on every access, using the currently active locale.
        /// </summary>
        public string NameLocalized => nameRef.GetLocalizedString();

    }
}
