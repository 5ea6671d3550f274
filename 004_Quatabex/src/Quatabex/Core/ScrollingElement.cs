using UnityEngine;
using UnityEngine.UI;

namespace Quatabex.Core
{
    /// <summary>
    /// A scrollable text or list the navigation can enter: up and down scroll it, left and right leave it
    /// towards its west and east neighbours.
    /// </summary>
    public class ScrollingElement : NavigationElement
    {
        [SerializeField] private ScrollRect scrollRect;
        [Tooltip("Share of the scroll range moved by one step.")]
        [SerializeField] private float scrollStep = 0.1f;
        [Tooltip("Shown while the element is selected.")]
        [SerializeField] private GameObject highlightFrame;

        public override void Highlight()
        {
            if (highlightFrame) highlightFrame.SetActive(true);
        }

        public override void Normal()
        {
            if (highlightFrame) highlightFrame.SetActive(false);
        }

        public override bool HandleDirection(Vector2Int direction)
        {
            if (direction.y == 0 || !scrollRect || !scrollRect.content) return false;
            // Up goes towards the top of the content, whose normalized position is 1.
            scrollRect.verticalNormalizedPosition = Mathf.Clamp01(scrollRect.verticalNormalizedPosition + direction.y * scrollStep);
            return true;
        }
    }
}
