using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A doorway to another level ("SceneName@EntryName"): the player walking in switches level (DoorAnimation only
    /// animates the door, ShopLevelExit only opens and shuts it).
    /// </summary>
    public class LevelDoor : MonoBehaviour
    {
        [SerializeField] private string levelPath;

        private void OnTriggerEnter2D(Collider2D other)
        {
            var levels = SingletonFindableMonobehavior<LevelManager>.Instance;
            if (other.CompareTag("Player") && levels && !levels.IsSwitching) levels.SwitchToLevel(levelPath);
        }
    }
}
