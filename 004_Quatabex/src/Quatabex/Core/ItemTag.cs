using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>A label items carry (cooled, crate...) that shelves require or exclude; compared by reference.</summary>
    [CreateAssetMenu(menuName = "Quatabex/Items/Item Tag")]
    public class ItemTag : ScriptableObject
    {
    }
}
