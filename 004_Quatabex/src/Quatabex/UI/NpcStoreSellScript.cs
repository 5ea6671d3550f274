using Quatabex.Core;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// A stall where an NPC sells a placeable (a shelf or a booster): while the player stands in its trigger, the
    /// description panel shows what is for sale and its price.
    /// </summary>
    public class NpcStoreSellScript : MonoBehaviour
    {
        [Tooltip("The placeable sold here.")]
        public PlaceableItem itemToSell;

        private int _displayId = -1;

        private void OnTriggerEnter2D(Collider2D other)
        {
            if (!itemToSell || !IsPlayer(other) || !DescriptionPanel.Instance)
            {
                return;
            }
            _displayId = DescriptionPanel.Instance.Display(this);
        }

        private void OnTriggerExit2D(Collider2D other)
        {
            if (IsPlayer(other))
            {
                StopDisplay();
            }
        }

        private void OnDisable()
        {
            StopDisplay();
        }

        private void StopDisplay()
        {
            if (_displayId >= 0 && DescriptionPanel.Instance)
            {
                DescriptionPanel.Instance.StopDisplay(_displayId);
            }
            _displayId = -1;
        }

        private static bool IsPlayer(Collider2D other)
        {
            return other && other.GetComponentInParent<PlayerController>();
        }
    }
}
