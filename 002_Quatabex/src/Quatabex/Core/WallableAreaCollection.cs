using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    /// <summary>
    /// The wallable areas of the loaded scenes.
    /// </summary>
    [CreateAssetMenu(fileName = "WallableAreaCollection.asset", menuName = "Quatabex/Collections/Wallable Areas")]
    public class WallableAreaCollection : Collection<WallableArea>
    {
    }
}
