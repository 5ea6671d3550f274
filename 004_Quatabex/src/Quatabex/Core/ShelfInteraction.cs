using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Lets the player stock a shelf (or crate) with the selected wares, and shows the shelf's description while
    /// it is pointed at. Taking wares back out goes through the shelf's placeable (see <see cref="ShelfPlaceable"/>).
    /// </summary>
    public class ShelfInteraction : CommonInteractable
    {
        [Header("References")]
        [SerializeField] private Shelf shelf;

        private int _descriptionDisplayId = -1;

        public Shelf Shelf
        {
            get
            {
                if (!shelf)
                {
                    shelf = GetComponentInParent<Shelf>();
                }
                return shelf;
            }
        }

        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (!Shelf)
            {
                return InteractionResult.Fail;
            }
            var result = Shelf.AddToShelfFromPlayerInventory();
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
            if (!panel || !Shelf)
            {
                return;
            }
            if (_descriptionDisplayId < 0 || !panel.RefreshDisplay(_descriptionDisplayId))
            {
                _descriptionDisplayId = panel.Display(Shelf, DescriptionPanel.LifetimeDuration);
            }
        }
    }
}
