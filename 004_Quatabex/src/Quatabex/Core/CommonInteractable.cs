/*
 * Gives IInteractable default behaviour that subclasses override or extend. CanInteract requires
 * that the object isn't disabled and that the player is nearby, and subclasses such as the chest
 * combine base.CanInteract with their own checks. OnInteracted returns Pass unless overridden.
 * While focused, the outline color is updated from the focus state and the player's distance, and
 * the cursor and mode come straight from serialized fields.
 */
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    /// <summary>
    /// Base of the interactable behaviours: holds the shared settings (text, cursor, mode, disabled) and by default
    /// outlines the object while it is focused.
    /// </summary>
    public abstract class CommonInteractable : MonoBehaviour, IInteractable
    {
        [Header("Interaction")]
        [SerializeField] private LocalizedString interactionText;
        [SerializeField] private CursorAsset cursorOverride;
        [SerializeField] private InteractionSystem.SpecialInteractMode interactionMode = InteractionSystem.SpecialInteractMode.None;
        [SerializeField] private InteractableDefaultGfx focusGfx;

        public bool disabled;

        /// <summary>
        /// Virtual so that subclasses can add their own disabled conditions. By default it is just
        /// the field.
        /// </summary>
        public virtual bool Disabled => disabled;

        /// <summary>
        /// Returns an empty string, never null, when no text is set.
        /// </summary>
        public virtual string InteactionText =>
            interactionText == null || interactionText.IsEmpty ? string.Empty : interactionText.GetLocalizedString();

        public virtual bool CanInteract(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            // Both conditions are needed, so a nearby player still can't use a disabled object.
            return !Disabled && InteractionSystem.IsPlayerNearby(worldPosition);
        }

        public virtual InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return InteractionResult.Pass;
        }

        /// <summary>
        /// Does nothing here. The outline color is set by OnFocusStay instead.
        /// </summary>
        public virtual void OnFocusEnter(ItemStack selectedItemStack, Vector2 worldPosition)
        {
        }

        public virtual void OnFocusStay(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (focusGfx)
            {
                // Runs on every focused update, so the color follows the player moving into or out
                // of range.
                focusGfx.UpdateColor(true, InteractionSystem.IsPlayerNearby(worldPosition));
            }
        }

        public virtual void OnFocusExit(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (focusGfx)
            {
                // Passes false to mark the object as unfocused, while still reporting whether the
                // player is nearby.
                focusGfx.UpdateColor(false, InteractionSystem.IsPlayerNearby(worldPosition));
            }
        }

        public virtual CursorAsset GetCursorOverride(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return cursorOverride;
        }

        public virtual InteractionSystem.SpecialInteractMode GetInteractionMode()
        {
            return interactionMode;
        }
    }
}
