using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The icons shown in thought bubbles above characters.
    /// </summary>
    [CreateAssetMenu(fileName = "IconDatabase", menuName = "Quatabex/Databases/Icon Database")]
    public class IconDatabase : SingletonScriptableObject<IconDatabase>
    {
        [Tooltip("Animated icon shown while two characters chat.")]
        public GameObject chatIconPrefab;
    }
}
