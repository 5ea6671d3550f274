/*
 * Hands its serialized icon camera object to MapUI's static field when the component starts.
 */
using UnityEngine;

namespace Quatabex.UI
{
    public class MapIconEnabler : MonoBehaviour
    {
        [SerializeField] private GameObject iconCameraGO;
        private void Start()
        {
            MapUI.IconCameraGO = iconCameraGO;
        }
    }
}
