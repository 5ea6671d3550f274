using System.Collections.Generic;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Shows where wallables can be placed: the wallable areas fade in while the player holds a wallable item, or
    /// while a dialogue asks for it (<see cref="ShowAllAreas"/>).
    /// </summary>
    public class WallablePreviewSystem : SingletonFindableMonobehavior<WallablePreviewSystem>
    {
        [Header("References")]
        [SerializeField] private WallableAreaCollection wallableAreasInScene;
        [Tooltip("The walls of the scene: an area is usable again once they are shown.")]
        [SerializeField] private WallCollection wallsInScene;

        public bool isShowing;

        private bool _forcedByCommand;

        /// <summary>Forces the previews on (true) or gives them back to the held item (false).</summary>
        public void ShowAllAreas(bool show)
        {
            _forcedByCommand = show;
            Apply(show || PlayerHoldsWallable());
        }

        private void Update()
        {
            bool shouldShow = _forcedByCommand || PlayerHoldsWallable();
            if (shouldShow && WallsShown())
            {
                // The wall trigger gives the areas back only to a player walking out with a wallable in hand.
                foreach (var area in Areas())
                {
                    if (area.WallablesHidden)
                    {
                        area.ShowWallables();
                        isShowing = false;
                    }
                }
            }
            if (shouldShow != isShowing)
            {
                Apply(shouldShow);
            }
        }

        private void Apply(bool show)
        {
            isShowing = show;
            foreach (var area in Areas())
            {
                // Areas behind a hidden wall stay faded out; the wall trigger fades them in when it shows them.
                if (!show || !area.WallablesHidden)
                {
                    area.FadeVisuals(show);
                }
            }
        }

        private IEnumerable<WallableArea> Areas()
        {
            var areas = wallableAreasInScene && wallableAreasInScene.Count > 0
                ? new List<WallableArea>(wallableAreasInScene)
                : new List<WallableArea>(FindObjectsOfType<WallableArea>());
            areas.RemoveAll(a => !a);
            return areas;
        }

        private bool WallsShown()
        {
            if (!wallsInScene)
                return false;
            foreach (var wall in wallsInScene)
            {
                if (wall && wall.isHidden)
                    return false;
            }
            return true;
        }

        private static bool PlayerHoldsWallable()
        {
            if (!PlayerController.Instance || PlayerController.Instance.InventoryHolder == null)
                return false;
            ItemStack selected = PlayerController.Instance.InventoryHolder.GetSelectedItemStack();
            return selected != null && selected.Item is WallableItem;
        }
    }
}
