/*
 * Keeps the DescriptionPanel showing the placeable's item while this interactable is focused.
 * Focus enter starts a display, and focus stay starts a new one once the panel drops the old one.
 * Focus exit or disabling stops it. The id the panel returns ties these calls together.
 */
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Interaction of a plain placeable (decorations, stands): while focused it is outlined and its description is
    /// shown; picking it up is done by holding interact (see <see cref="Placeable"/>).
    /// </summary>
    public class DefaultPlaceableInteraction : CommonInteractable
    {
        [Header("References")]
        [SerializeField] private Placeable placeable;

        /// <summary>
        /// Id of the panel display this object started; -1 when none is open.
        /// </summary>
        private int _descriptionDisplayId = -1;

        /// <summary>
        /// Falls back to the Placeable on this object and caches it in the field.
        /// </summary>
        public Placeable Placeable => placeable ? placeable : placeable = GetComponent<Placeable>();

        public override void OnFocusEnter(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            base.OnFocusEnter(selectedItemStack, worldPosition);
            ShowDescription();
        }

        public override void OnFocusStay(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            base.OnFocusStay(selectedItemStack, worldPosition);

            var panel = SingletonFindableMonobehavior<DescriptionPanel>.Instance;
            // A new display starts when none was opened or when RefreshDisplay no longer accepts
            // the stored id.
            if (panel && (_descriptionDisplayId < 0 || !panel.RefreshDisplay(_descriptionDisplayId)))
            {
                ShowDescription();
            }
        }

        public override void OnFocusExit(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            base.OnFocusExit(selectedItemStack, worldPosition);

            var panel = SingletonFindableMonobehavior<DescriptionPanel>.Instance;
            if (panel)
            {
                panel.StopDisplay(_descriptionDisplayId);
            }
            _descriptionDisplayId = -1;
        }

        private void ShowDescription()
        {
            var panel = SingletonFindableMonobehavior<DescriptionPanel>.Instance;
            // Without a panel, a placeable or an item nothing is shown, and the stored id stays as
            // it was.
            if (panel && Placeable && Placeable.PlaceableItem)
            {
                _descriptionDisplayId = panel.Display(Placeable.PlaceableItem, DescriptionPanel.LifetimeDuration);
            }
        }

        /// <summary>
        /// Stops any display still open when the object is disabled.
        /// </summary>
        private void OnDisable()
        {
            var panel = SingletonFindableMonobehavior<DescriptionPanel>.Instance;
            if (_descriptionDisplayId >= 0 && panel)
            {
                panel.StopDisplay(_descriptionDisplayId);
            }
            _descriptionDisplayId = -1;
        }
    }
}
