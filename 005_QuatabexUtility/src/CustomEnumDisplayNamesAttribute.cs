/*
 * Inspector attribute carrying display names for an enum field, kept in the order given to the
 * constructor.
 */
using UnityEngine;

namespace Quatabex.Utility
{
    public class CustomEnumDisplayNamesAttribute : PropertyAttribute
    {
        public readonly string[] DisplayNames;

        public CustomEnumDisplayNamesAttribute(params string[] displayNames)
        {
            DisplayNames = displayNames;
        }
    }
}
