using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// Put on a UI root that must disappear when the UIs are hidden (recording mode, intro): setting
    /// UisAreVisible shows or hides every UIHider at once, through its CanvasGroup or its target object.
    /// </summary>
    public class UIHider : MonoBehaviour
    {
        private static readonly List<UIHider> Hiders = new();
        private static bool _uisAreVisible = true;

        [SerializeField] private CanvasGroup canvasGroup;
        [Tooltip("Used when there is no CanvasGroup: this object is switched on and off.")]
        [SerializeField] private GameObject target;

        public static bool UisAreVisible
        {
            get => _uisAreVisible;
            set
            {
                _uisAreVisible = value;
                foreach (var hider in Hiders.ToArray())
                {
                    if (hider) hider.Apply();
                }
            }
        }

        private void Awake()
        {
            if (!Hiders.Contains(this)) Hiders.Add(this);
            Apply();
        }

        private void OnDestroy()
        {
            Hiders.Remove(this);
        }

        private void Apply()
        {
            if (canvasGroup)
            {
                canvasGroup.alpha = _uisAreVisible ? 1f : 0f;
                canvasGroup.blocksRaycasts = _uisAreVisible;
            }
            else if (target && target != gameObject)
            {
                target.SetActive(_uisAreVisible);
            }
        }
    }
}
