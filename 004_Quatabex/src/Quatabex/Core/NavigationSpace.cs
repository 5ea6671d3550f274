using System.Collections;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// A menu panel with its own navigation: while it is enabled, the navigation starts on its first element,
    /// and when it closes the navigation goes back to where it was before.
    /// </summary>
    public class NavigationSpace : MonoBehaviour
    {
        public NavigationElement firstElement;
        [SerializeField] private bool selectFirstElementOnEnable = true;

        private void OnEnable()
        {
            var manager = SingletonFindableMonobehavior<NavigationManager>.Instance;
            if (manager) manager.EnterSpace(this);
            // The panel's own scripts may set the first element in their OnEnable or Start.
            if (selectFirstElementOnEnable) StartCoroutine(SelectFirstElementNextFrame());
        }

        private void OnDisable()
        {
            var manager = SingletonFindableMonobehavior<NavigationManager>.Instance;
            if (manager) manager.ExitSpace(this);
        }

        private IEnumerator SelectFirstElementNextFrame()
        {
            yield return null;
            var manager = SingletonFindableMonobehavior<NavigationManager>.Instance;
            if (!manager || !firstElement || !firstElement.IsNavigable) yield break;

            var current = manager.GetCurrentElement();
            if (current == null || !current.transform.IsChildOf(transform)) manager.SwitchElement(firstElement);
        }
    }
}
