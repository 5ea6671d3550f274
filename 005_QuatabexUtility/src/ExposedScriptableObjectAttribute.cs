/*
 * Empty marker attribute for inspector fields; it carries no data, so only its presence matters.
 */
using UnityEngine;

namespace Quatabex.Utility
{
    public class ExposedScriptableObjectAttribute : PropertyAttribute
    {
    }

}
