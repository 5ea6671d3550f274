using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>The player's use of the selected stack on the world (raised before and after the item's OnUse).</summary>
    public class ItemStackUsedEventArgs
    {
        public ItemStack ItemStack { get; set; }
        public Vector2 WorldPosition { get; set; }
    }
}
