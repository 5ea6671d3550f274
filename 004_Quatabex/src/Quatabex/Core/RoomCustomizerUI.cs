/*
 * Keeps the player's wall and floor skins and shows the current one on every registered feature of
 * that type. Features register through AddFeature and take the stored choice right away. Select
 * finds the skin among the settings for that type and buys it once if it is neither free nor
 * owned. It then records the choice in the global blackboard and repaints the registered features.
 * GetSelected reads the choice back from the same key.
 */
using System.Collections.Generic;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Buys and applies wall and floor skins: every CustomizableFeature of a type shows the chosen skin.
    /// Choices and purchases are kept in the global blackboard, so they are saved with it.
    /// </summary>
    public class RoomCustomizerUI : MonoBehaviour
    {
        /// <summary>
        /// Keys are the prefix plus the enum name for choices (for example
        /// RoomCustomizer_Selected_Wall) and the prefix plus the skin id for ownership.
        /// </summary>
        private const string SelectedKeyPrefix = "RoomCustomizer_Selected_";
        private const string OwnedKeyPrefix = "RoomCustomizer_Owned_";

        [SerializeField] private IntVariable playerMoney;
        [SerializeField] private List<CustomizableSetting> wallSettings = new();
        [SerializeField] private List<CustomizableSetting> floorSettings = new();

        private readonly Dictionary<CustomizableFeature.Type, List<CustomizableFeature>> _features = new();

        public void AddFeature(CustomizableFeature feature, CustomizableFeature.Type type)
        {
            if (!feature) return;
            // A feature added twice is listed once; with no stored choice it keeps its current
            // look.
            if (!_features.TryGetValue(type, out var list)) _features[type] = list = new List<CustomizableFeature>();
            if (!list.Contains(feature)) list.Add(feature);

            string selected = GetSelected(type);
            if (!string.IsNullOrEmpty(selected)) feature.SetFeature(selected);
        }

        public bool SelectWall(string stringId) => Select(CustomizableFeature.Type.Wall, stringId);

        public bool SelectFloor(string stringId) => Select(CustomizableFeature.Type.Floor, stringId);

        /// <summary>Applies a skin, buying it first if needed; false when it is unknown or too expensive.</summary>
        public bool Select(CustomizableFeature.Type type, string stringId)
        {
            var settings = type == CustomizableFeature.Type.Wall ? wallSettings : floorSettings;
            var setting = settings.Find(s => s && s.stringID == stringId);
            if (!setting)
            {
                Debug.LogError($"[{nameof(RoomCustomizerUI)}]: No {type} skin \"{stringId}\".", this);
                return false;
            }

            var blackboard = SingletonFindableMonobehavior<GlobalDataManager>.Instance.Blackboard;
            // A price of zero or less counts as owned without a record; a paid skin counts as
            // owned once its key exists, whatever value it holds.
            bool owned = setting.Price <= 0 || blackboard.ContainsKey(OwnedKeyPrefix + stringId);
            if (!owned)
            {
                // With 80 money and a price of 100 this returns false and charges nothing; equal
                // money is enough.
                if (!playerMoney || playerMoney.Value < setting.Price) return false;
                playerMoney.Value -= setting.Price;
                blackboard.SetValue(OwnedKeyPrefix + stringId, true);
            }

            blackboard.SetValue(SelectedKeyPrefix + type, stringId);
            if (_features.TryGetValue(type, out var features))
            {
                // Destroyed features are dropped here, before the skin is applied.
                features.RemoveAll(f => !f);
                foreach (var feature in features) feature.SetFeature(stringId);
            }
            return true;
        }

        public string GetSelected(CustomizableFeature.Type type)
        {
            var globals = SingletonFindableMonobehavior<GlobalDataManager>.Instance;
            // Null when nothing was chosen, and also when the stored value is not a string.
            if (!globals || !globals.Blackboard.ContainsKey(SelectedKeyPrefix + type)) return null;
            return globals.Blackboard.GetValue(SelectedKeyPrefix + type) as string;
        }
    }
}
