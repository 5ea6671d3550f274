/*
 * Pairs a customizable option with the sprite shown when it is applied.
 */
using UnityEngine;

namespace Quatabex.Core
{
    [CreateAssetMenu(fileName ="New Customizable Feature Setting", menuName ="Quatabex/Customizables/Customizable Feature Setting")]
    public class CustomizableFeatureSetting : ScriptableObject
    {
        public CustomizableSetting customizableSetting;
        public Sprite sprite;
    }
}
