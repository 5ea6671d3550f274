using System;
using Quatabex.Core;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Quatabex.Core
{
    [Serializable]
    [CreateAssetMenu(menuName = "Aldetec/Core/Item")]
    public class CommercialItem : Item
    {
        [SerializeField] private CommercialItemType type;
        [SerializeField] private Sprite invSprite;
        [SerializeField] private MinMaxFloat customerBuyPrice;
        [SerializeField] private MinMaxFloat customerSellBackPrice;
        [SerializeField] private MinMaxFloat customerPenalty;

        [SerializeField] private int minQuantity;
        [SerializeField] private int maxQuantity;
        [SerializeField] private int maxGoodReturns;

        [SerializeField] private int maxStock = 10;
        [SerializeField] private int restockSize = 5;
        [SerializeField] private float restockTime;
        [SerializeField] private float maxTimeOnStall = 60;
        [SerializeField] private int minDayToAppear;

        [SerializeField] private float spawnChance;

        public CommercialItemType Type => type;

        /// <summary>
        /// Returns the price that should be displayed to the player in inventory.
        /// </summary>
        public float InventoryDisplayPrice => customerSellBackPrice.max;

        /// <summary>
        /// Retrieves the price that the customer will be willing to pay.
        /// </summary>
        public float CustomerBuyPrice => customerBuyPrice.GetRandomFloat();

        /// <summary>
        /// Retrieves the price that has to be paid to the customer.
        /// </summary>
        public float CustomerSellBackPrice => customerSellBackPrice.GetRandomFloat();

        /// <summary>
        /// Retrieves the penalty that has to be paid if the 
        /// item is returned after customerSellBackPrice has been paid.
        /// </summary>
        public float CustomerPenalty => customerPenalty.GetRandomFloat();

        /// <summary>
        /// Retrieves the max amount of items the customer will buy.
        /// </summary>
        public int MaxQuantity => maxQuantity;

        public int MinQuantity => minQuantity;

        public int MaxGoodReturns => maxGoodReturns;

        public int MaxStock => maxStock;

        public int RestockSize => restockSize;

        public float RestockTime => restockTime;

        public float MaxTimeOnStall => maxTimeOnStall;

        public int MinDayToAppear => minDayToAppear;

        public float SpawnChance => spawnChance;


        public static int TypeToAngle(CommercialItemType type)
        {
            switch (type)
            {
                case CommercialItemType.Drinks:
                    return 0;
                case CommercialItemType.Processed:
                    return 270;
                case CommercialItemType.AnimalProducts:
                    return 180;
                case CommercialItemType.Produce:
                    return 90;
                default:
                    return 0;
            }
        }
    }
}
