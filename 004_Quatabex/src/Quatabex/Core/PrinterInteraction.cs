/*
 * Interactable that opens the printer UI when used and, while focused, tints its default graphic
 * by whether the player is within reach.
 */
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class PrinterInteraction : CommonInteractable
    {
        [Header("References")]
        [SerializeField]
        InteractableDefaultGfx interactableDefaultGfx;

        [SerializeField]
        private PrinterUI printUI;

        /// <summary>
        /// Always reports Success, so the same release never falls through to item use.
        /// </summary>
        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            printUI.OpenPrinter();
            
            return InteractionResult.Success;
        }

        public override void OnFocusEnter(ItemStack selectedItemStack, Vector2 worldPosition)
        {
        }

        public override void OnFocusStay(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            interactableDefaultGfx.UpdateColor(true, InteractionSystem.IsPlayerNearby(worldPosition));
        }

        /// <summary>
        /// Resets the tint on exit, skipping it when no graphic is assigned.
        /// </summary>
        public override void OnFocusExit(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (interactableDefaultGfx)
            {
                interactableDefaultGfx.UpdateColor(false, InteractionSystem.IsPlayerNearby(worldPosition));
            }
        }
    }
}
