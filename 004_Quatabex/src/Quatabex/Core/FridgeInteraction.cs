using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Lets the player put the selected cooled wares into a fridge, and shows the fridge's description while it
    /// is pointed at. Taking wares out goes through the fridge's pick-up (see <see cref="Fridge"/>).
    /// </summary>
    public class FridgeInteraction : CommonInteractable
    {
        [Header("References")]
        [SerializeField] private Fridge fridge;

        private int _descriptionDisplayId = -1;

        public Fridge Fridge
        {
            get
            {
                if (!fridge)
                {
                    fridge = GetComponentInParent<Fridge>();
                }
                return fridge;
            }
        }

        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (!Fridge)
            {
                return InteractionResult.Fail;
            }
            var result = Fridge.AddToFridgeFromPlayerInventory();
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
            if (!panel || !Fridge)
            {
                return;
            }
            if (_descriptionDisplayId < 0 || !panel.RefreshDisplay(_descriptionDisplayId))
            {
                _descriptionDisplayId = panel.Display(Fridge, DescriptionPanel.LifetimeDuration);
            }
        }
    }
}
