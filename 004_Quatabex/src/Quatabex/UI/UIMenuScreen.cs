/*
 * Shows or hides a screen's root object and asks the UIMenuManager singleton whether the screen is
 * open. Closing goes through the manager while it counts the screen as open, and otherwise just
 * hides the root.
 */
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// A menu screen the <see cref="UIMenuManager"/> opens by name. Its root is shown while it is open.
    /// </summary>
    public class UIMenuScreen : MonoBehaviour
    {
        [Tooltip("The name the screen is opened by. Empty: the GameObject's name.")]
        [SerializeField] private string menuName;
        [Tooltip("What is shown while the screen is open. Empty: this GameObject.")]
        [SerializeField] private GameObject root;

        public string MenuName => string.IsNullOrEmpty(menuName) ? gameObject.name : menuName;

        public bool IsOpen
        {
            get
            {
                var manager = SingletonFindableMonobehavior<UIMenuManager>.Instance;
                // With no manager in the scene, the screen counts as closed.
                return manager && manager.IsOpen(this);
            }
        }

        public void Close()
        {
            var manager = SingletonFindableMonobehavior<UIMenuManager>.Instance;
            if (manager && manager.IsOpen(this))
            {
                manager.CloseScreen(this);
            }
            else
            {
                // When the manager does not hold the screen open, or there is no manager, the root
                // is hidden directly, so Close still hides a screen shown by other means.
                SetVisible(false);
            }
        }

        internal void SetVisible(bool visible)
        {
            (root ? root : gameObject).SetActive(visible);
        }
    }
}
