/*
 * Sets up the in-game map each time it is enabled. Each customer icon is shown only if its NPC is
 * in the scene and spawned. All region maps and the no-signal panel are hidden, and the icon
 * camera is switched on. Then the one map matching the current level name is activated, or the
 * no-signal panel if the name is missing or unknown. Disabling switches the icon camera off again.
 * SetIconScale keeps a static scale derived from a z value, which CurScale and CurScalePlayer both
 * expose.
 */
using System.Collections.Generic;
using ScriptableObjectArchitecture;
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.UI
{
    public class MapUI : SingletonFindableMonobehavior<MapUI>
    {
        [Header("References")] 
        public static GameObject IconCameraGO;
        [SerializeField] private GameObject townMap;
        [SerializeField] private GameObject harbourMap;
        [SerializeField] private GameObject farmlandMap;
        [SerializeField] private GameObject factoryMap;
        [SerializeField] private GameObject noSignal;
        [SerializeField] private StringVariable currentLevelNameVar;
        [SerializeField] private List<CustomerMapEntry> customerMapEntries;

        const float mapIconTownScale = 10;
        const float mapIconTownZValue = -72;
        private static float _curScale;
        
        public static float CurScale => _curScale;
        /// <summary>
        /// Returns the same value as CurScale; there is no separate player scale.
        /// </summary>
        public static float CurScalePlayer => _curScale;
        
        private void OnEnable()
        {
            foreach (var customer in customerMapEntries)
            {
                // The && short-circuits, so GetNPCByName is only called for NPCs already known to
                // be in the scene.
                if (NPC.IsNPCInTheScene(customer.npcSettings.npcName) && NPC.GetNPCByName(customer.npcSettings.npcName).IsNPCSpawned())
                    customer.gameObject.SetActive(true);
                else
                    customer.gameObject.SetActive(false);
            }
            
            // Everything is reset first so that at most one region map, or the no-signal panel,
            // ends up active.
            townMap.SetActive(false);
            harbourMap.SetActive(false);
            farmlandMap.SetActive(false);
            factoryMap.SetActive(false);
            noSignal.SetActive(false);
            if(IconCameraGO != null)
                IconCameraGO.gameObject.SetActive(true);

            if (currentLevelNameVar != null && currentLevelNameVar.Value != null)
            {
                switch (currentLevelNameVar.Value)
                {
                    case "OutsideShopScene":
                    {
                        townMap.SetActive(true);
                        break;
                    }
                    case "HarbourScene":
                    {
                        harbourMap.SetActive(true);
                        break;
                    }
                    case "FarmlandScene":
                    {
                        farmlandMap.SetActive(true);
                        break;
                    }
                    case "FactoryScene":
                    {
                        factoryMap.SetActive(true);
                        break;
                    }
                    default:
                    {
                        NoSignal();
                        break;
                    }
                }
            }
            else
            {
                NoSignal();
            }
        }

        private void OnDisable()
        {
            if(IconCameraGO != null)
                IconCameraGO.gameObject.SetActive(false);
        }
        
        private void NoSignal()
        {
            noSignal.SetActive(true);
        }

        public static void SetIconScale(float zValue)
        {
            // Scale is proportional to z, with z = -72 giving 10; e.g. z = -36 gives (-36 / -72) *
            // 10 = 5, and a positive z gives a negative scale.
            _curScale = (zValue / mapIconTownZValue) * mapIconTownScale;
        }
    }     
}
