using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Anything that can sit in an inventory slot. Items are assets of the <see cref="ItemDatabase"/>, found by StringId.
    /// </summary>
    [CreateAssetMenu(menuName = "Quatabex/Items/Item")]
    public class Item : ScriptableObject
    {
        [Header("Identity")]
        [SerializeField] private string stringId;
        [SerializeField] private string itemName;
        [SerializeField] private string brand;
        [SerializeField] private VendorName vendor;

        [Header("Graphics")]
        public Sprite sprite;
        public RuntimeAnimatorController animator;

        [Header("Inventory")]
        [SerializeField] private int maxStack = 20;
        [SerializeField] private List<ItemTag> itemTags = new();

        [Header("Trade")]
        [SerializeField] private int playerPurchasePrice;
        [SerializeField] private int customerPurchasePrice;
        [SerializeField] private bool availableOnShoppingLists = true;

        /// <summary>The database key; the asset name when none is set.</summary>
        public string StringId => string.IsNullOrEmpty(stringId) ? name : stringId;
        public string ItemName => string.IsNullOrEmpty(itemName) ? StringId : itemName;
        public string Brand => brand;
        public VendorName Vendor => vendor;

        /// <summary>How many fit in one inventory slot; 0 or less means no limit.</summary>
        public int MaxStack => maxStack;
        public List<ItemTag> ItemTags => itemTags;

        /// <summary>What the shop pays for one when ordering it.</summary>
        public int PlayerPurchasePrice => playerPurchasePrice;
        /// <summary>What a customer pays for one at the till.</summary>
        public int CustomerPurchasePrice => customerPurchasePrice;

        public bool AvailableOnShoppingLists
        {
            get => availableOnShoppingLists;
            set => availableOnShoppingLists = value;
        }

        /// <summary>Called when a stack of this item becomes the player's selected stack.</summary>
        public virtual void OnSelected(ItemStack itemStack) { }

        /// <summary>Called when a stack of this item stops being the player's selected stack.</summary>
        public virtual void OnDeselected(ItemStack itemStack) { }

        /// <summary>Called when the player uses the selected stack on the world and nothing else took the interaction.</summary>
        public virtual void OnUse(ItemStack itemStack, Vector2 worldPosition) { }

        public override string ToString() => StringId;
    }
}
