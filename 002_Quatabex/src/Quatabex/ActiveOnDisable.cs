/*
 * When the component is disabled, this sets its GameObject's active state to the serialized flag.
 * If the object itself was just deactivated, reactivation waits for the next onBeforeRender
 * callback.
 */
using UnityEngine;


namespace Quatabex
{

    public class ActiveOnDisable : MonoBehaviour
    {
        [SerializeField] private bool settinOnDisable;

        void OnDisable()
        {
            if (settinOnDisable && !gameObject.activeSelf)
            {
                Application.onBeforeRender -= Reactivate;
                // Unity rejects SetActive while the object is being deactivated, so the call waits
                // for the render callback. Removing the handler first keeps only one subscription.
                Application.onBeforeRender += Reactivate;
                return;
            }
            gameObject.SetActive(settinOnDisable);
        }

        private void Reactivate()
        {
            Application.onBeforeRender -= Reactivate;
            if (this != null)
                gameObject.SetActive(settinOnDisable);
        }
    }

}
