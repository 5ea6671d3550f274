using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    /// <summary>
    /// The walls of the loaded scenes.
    /// </summary>
    [CreateAssetMenu(fileName = "WallCollection.asset", menuName = "Quatabex/Collections/Walls")]
    public class WallCollection : Collection<Wall>
    {
    }
}
