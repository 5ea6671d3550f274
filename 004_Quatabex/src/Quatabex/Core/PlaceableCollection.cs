using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    /// <summary>
    /// The placeables of the loaded scenes.
    /// </summary>
    [CreateAssetMenu(fileName = "PlaceableCollection.asset", menuName = "Quatabex/Collections/Placeables")]
    public class PlaceableCollection : Collection<Placeable>
    {
    }
}
