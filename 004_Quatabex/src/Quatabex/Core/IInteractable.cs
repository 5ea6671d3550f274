/*
 * Members a world object exposes so it can be focused and used; every callback and query except
 * Disabled, InteactionText and GetInteractionMode receives the selected stack and the world
 * position involved.
 */
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A world object the InteractionSystem can focus (hover or aim at) and interact with.
    /// </summary>
    public interface IInteractable
    {
        /// <summary>
        /// These lowercase names match MonoBehaviour's own members, so a component can implement
        /// them without extra code.
        /// </summary>
        GameObject gameObject { get; }
        Transform transform { get; }

        bool Disabled { get; }
        string InteactionText { get; }

        bool CanInteract(ItemStack selectedItemStack, Vector2 worldPosition);
        InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition);

        void OnFocusEnter(ItemStack selectedItemStack, Vector2 worldPosition);
        void OnFocusStay(ItemStack selectedItemStack, Vector2 worldPosition);
        void OnFocusExit(ItemStack selectedItemStack, Vector2 worldPosition);

        CursorAsset GetCursorOverride(ItemStack selectedItemStack, Vector2 worldPosition);
        InteractionSystem.SpecialInteractMode GetInteractionMode();
    }
}
