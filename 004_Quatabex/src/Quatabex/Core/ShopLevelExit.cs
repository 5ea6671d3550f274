/*
 * Shows the shop's exit object only while the shared shop status is Open and neither a truck nor
 * the lock blocks it. The check is re-run whenever the status variable changes and whenever
 * BlockWithTruck or UpdateLocked is called.
 */
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    public class ShopLevelExit : MonoBehaviour
    {
        [Header("Asset References")] 
        [SerializeField] private ShopStatusVariable shopStatusVar;
        public bool blockedByTruck;
        /// <summary>
        /// Setting this has no effect until UpdateLocked or another re-check runs.
        /// </summary>
        public bool doorLocked;

        private void Awake()
        {
            // Subscribing in Awake instead of OnEnable keeps the listener registered while the
            // object is inactive, which lets it switch itself back on.
            shopStatusVar.AddListener(OnAnyShopStatusChanged);
        }

        private void OnDestroy()
        {
            shopStatusVar.RemoveListener(OnAnyShopStatusChanged);
        }

        private void OnAnyShopStatusChanged()
        {
            if (blockedByTruck || doorLocked || shopStatusVar.Value != ShopStatus.Open)
            {
                gameObject.SetActive(false);
            }
            else
            {
                gameObject.SetActive(true);
            }
        }

        public void UpdateLocked() {
            OnAnyShopStatusChanged();
        }

        public void BlockWithTruck(bool state) {
            blockedByTruck = state;
            OnAnyShopStatusChanged();
        }
        
    }
}
