/*
 * Handles interaction with a bottle spot. Focus stay and focus exit recolour the optional
 * highlight graphic, passing along whether the player is nearby. Interacting picks up the bottle,
 * plays the configured sound at the interaction point if one is set, vibrates the gamepad and
 * reports success.
 */
using Quatabex.UI;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.InputSystem.Utilities;
using FMODUnity;
using DG.Tweening;
using Quatabex.Utility;
using Quatabex.Core;

public class BottleSpotInteraction : CommonInteractable
{

    [SerializeField] BottleSpot bottleSpot;
    [SerializeField] private InteractableDefaultGfx gfx;

    // Custom Sound
    [SerializeField] EventReference interactionSound;

    public override void OnFocusEnter(ItemStack selectedItemStack, Vector2 worldPosition) { }
    public override void OnFocusExit(ItemStack selectedItemStack, Vector2 worldPosition)
    {
        if (gfx)
            gfx.UpdateColor(false, InteractionSystem.IsPlayerNearby(worldPosition));
    }

    // While interactable is selected, color sprite on nearby state change
    public override void OnFocusStay(ItemStack selectedItemStack, Vector2 worldPosition)
    {
        if (gfx)
            gfx.UpdateColor(true, InteractionSystem.IsPlayerNearby(worldPosition));
    }

    /// <summary>
    /// Success is returned even when the spot was empty, because PickUp simply returns in that
    /// case.
    /// </summary>
    public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
    {
        bottleSpot.PickUp();

        if (!interactionSound.IsNull)
        {
            RuntimeManager.PlayOneShot(interactionSound, worldPosition);
        }

        SingletonFindableMonobehavior<GamepadManager>.Instance.Vibrate(1, 0.2f);
        return InteractionResult.Success;
    }

}
