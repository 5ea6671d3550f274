/*
 * Adds the player's wares to a container and keeps the container's description on the panel while
 * it is focused; derived classes supply the container check, the adding and the display. An
 * interaction adds the wares, then calls the panel's DataChanged so the shown description can
 * follow the new contents. The focus events share one panel display through its id: it is
 * refreshed each frame, re-created when needed and stopped on exit.
 */
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// The interaction of a ware container (a shelf, a fridge): Interact puts the player's selected wares in, and the
    /// container's description shows while it is pointed at.
    /// </summary>
    public abstract class ContainerInteraction : CommonInteractable
    {
        /// <summary>
        /// Id of this object's display on the description panel, or -1 when none is shown;
        /// OnFocusExit always puts it back to -1.
        /// </summary>
        private int _descriptionDisplayId = -1;

        protected abstract bool HasContainer { get; }
        protected abstract InteractionResult AddFromPlayerInventory();
        protected abstract int Display(DescriptionPanel panel);

        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            // Without a container nothing is added and the interaction fails.
            if (!HasContainer)
            {
                return InteractionResult.Fail;
            }
            var result = AddFromPlayerInventory();
            var panel = SingletonFindableMonobehavior<DescriptionPanel>.Instance;
            if (panel)
            {
                panel.DataChanged();
            }
            return result;
        }

        public override void OnFocusEnter(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            ShowDescription();
        }

        public override void OnFocusStay(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            base.OnFocusStay(selectedItemStack, worldPosition);
            ShowDescription();
        }

        public override void OnFocusExit(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            base.OnFocusExit(selectedItemStack, worldPosition);
            var panel = SingletonFindableMonobehavior<DescriptionPanel>.Instance;
            if (panel && _descriptionDisplayId >= 0)
            {
                panel.StopDisplay(_descriptionDisplayId);
            }
            _descriptionDisplayId = -1;
        }

        private void ShowDescription()
        {
            var panel = SingletonFindableMonobehavior<DescriptionPanel>.Instance;
            if (!panel || !HasContainer)
            {
                return;
            }
            // A negative id, or a refresh the panel refuses, makes Display create a new display
            // and its id is stored.
            if (_descriptionDisplayId < 0 || !panel.RefreshDisplay(_descriptionDisplayId))
            {
                _descriptionDisplayId = Display(panel);
            }
        }
    }
}
