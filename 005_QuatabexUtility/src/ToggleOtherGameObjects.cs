using UnityEngine;

namespace Quatabex.Utility
{
    /// <summary>
    /// MonoBehaviour that deactivates specified objects when it, itself is activated and activates the
    /// specified objects when it is deactivated.
    /// </summary>
    public class ToggleOtherGameObjects : MonoBehaviour
    {
        [SerializeField]
        GameObject[] gameObjects;

        /// <summary>
        /// Runs every time this component becomes enabled, hiding the listed objects.
        /// </summary>
        private void OnEnable()
        {
            if (gameObjects != null)
            {
                foreach (GameObject go in gameObjects)
                {
                    go.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Also runs when this object is deactivated or destroyed, so the listed objects reappear
        /// then too.
        /// </summary>
        private void OnDisable()
        {
            if (gameObjects != null)
            {
                foreach (GameObject go in gameObjects)
                {
                    go.SetActive(true);
                }
            }
        }
    }
}
