/*
 * Registers a sprite-backed wall or floor piece with the room customizer UI. It swaps its sprite
 * when a customizable setting is chosen by string ID.
 */
using System;
using System.Collections.Generic;
using Quatabex.UI;
using UnityEngine;


namespace Quatabex.Core
{
    public class CustomizableFeature : MonoBehaviour
    {
        public enum Type
        {
            Wall,
            Floor,
        }

        [SerializeField] Type type;

        [SerializeField] SpriteRenderer spriteRenderer;
        [SerializeField] RoomCustomizerUI roomCostomizerUI;
        public List<CustomizableFeatureSetting> featureSettings;

        private void Awake (){
            // Registration happens in Awake, so roomCostomizerUI must be assigned in the inspector
            // beforehand.
            roomCostomizerUI.AddFeature(this,type);
        }

        /// <summary>
        /// The first setting whose ID matches wins; an unknown ID leaves the current sprite
        /// unchanged.
        /// </summary>
        public void SetFeature (string StringID){
            foreach (CustomizableFeatureSetting featureSetting in featureSettings)
            {
                if(featureSetting.customizableSetting.stringID == StringID)
                {
                    spriteRenderer.sprite = featureSetting.sprite;
                    return;
                }
            }
        }
    }
}
