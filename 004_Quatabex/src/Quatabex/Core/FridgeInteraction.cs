using Quatabex.UI;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Lets the player put the selected cooled wares into a fridge, and shows the fridge's description while it
    /// is pointed at. Taking wares out goes through the fridge's pick-up (see <see cref="Fridge"/>).
    /// </summary>
    public class FridgeInteraction : ContainerInteraction
    {
        [Header("References")]
        [SerializeField] private Fridge fridge;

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

        protected override bool HasContainer => Fridge;
        protected override InteractionResult AddFromPlayerInventory() => Fridge.AddToFridgeFromPlayerInventory();
        protected override int Display(DescriptionPanel panel) => panel.Display(Fridge, DescriptionPanel.LifetimeDuration);
    }
}
