using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Quatabex.UI
{
    /// <summary>
    /// Rebuilds the layout of a UI element now and on the next frames, once newly made children have their
    /// size: used by screens that fill their lists when opened.
    /// </summary>
    public class AutoCanvasRebuilder : MonoBehaviour
    {
        [SerializeField] private int framesToRebuild = 2;

        public void UpdateElement(RectTransform element)
        {
            if (!element) return;
            LayoutRebuilder.ForceRebuildLayoutImmediate(element);
            if (isActiveAndEnabled) StartCoroutine(RebuildOverFrames(element));
        }

        private IEnumerator RebuildOverFrames(RectTransform element)
        {
            for (int i = 0; i < framesToRebuild; i++)
            {
                yield return null;
                if (!element) yield break;
                Canvas.ForceUpdateCanvases();
                LayoutRebuilder.ForceRebuildLayoutImmediate(element);
            }
        }
    }
}
