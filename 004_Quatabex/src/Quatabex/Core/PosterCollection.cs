using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    /// <summary>
    /// The poster effects currently hanging in the shop.
    /// </summary>
    [CreateAssetMenu(fileName = "PosterCollection.asset", menuName = "Quatabex/Collections/Poster Effects")]
    public class PosterCollection : Collection<PosterEffect>
    {
    }
}
