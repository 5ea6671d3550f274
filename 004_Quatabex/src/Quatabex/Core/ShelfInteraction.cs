using Quatabex.UI;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Lets the player stock a shelf (or crate) with the selected wares, and shows the shelf's description while
    /// it is pointed at. Taking wares back out goes through the shelf's placeable (see <see cref="ShelfPlaceable"/>).
    /// </summary>
    public class ShelfInteraction : ContainerInteraction
    {
        [Header("References")]
        [SerializeField] private Shelf shelf;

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

        protected override bool HasContainer => Shelf;
        protected override InteractionResult AddFromPlayerInventory() => Shelf.AddToShelfFromPlayerInventory();
        protected override int Display(DescriptionPanel panel) => panel.Display(Shelf, DescriptionPanel.LifetimeDuration);
    }
}
