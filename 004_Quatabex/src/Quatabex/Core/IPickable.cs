using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Something the player picks from (a click takes from it: OnPickUpStarted) or picks up whole by holding interact
    /// (OnDeconstructStarted, then OnPickUpCompleted after PickUpDuration, or OnPickUpCanceled when released early).
    /// </summary>
    public interface IPickable
    {
        Transform transform { get; }

        bool CanBePicked(ItemStack selectedItemStack, Vector2 worldPosition);
        float PickUpDuration(ItemStack selectedItemStack, Vector2 worldPosition);
        bool OnPickUpStarted(ItemStack selectedItemStack, Vector2 worldPosition);
        void OnDeconstructStarted(ItemStack selectedItemStack, Vector2 worldPosition);
        void OnPickUpCompleted(ItemStack selectedItemStack, Vector2 worldPosition);
        void OnPickUpCanceled(ItemStack selectedItemStack, Vector2 worldPosition);
    }
}
