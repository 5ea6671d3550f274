/*
 * Shows one cart row for an order batch: UpdateUI writes the item name, the quantity in crates and
 * a price total less the type discount. The plus and minus handlers change the order through the
 * shared OrderManager and then refresh. When removal returns zero or less, the row asks the
 * ordering UI to remove it instead of refreshing.
 */
using Quatabex.Core;
using Quatabex.Utility;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    public class CartItemUI : MonoBehaviour
    {
        public OrderManager.Batch batch;

        [SerializeField] private TextMeshProUGUI nameTMP;
        [SerializeField] private TextMeshProUGUI amountTMP;
        [SerializeField] private TextMeshProUGUI totalTMP;
        public ClickButton plusButton;
        public ClickButton minusButton;

        public void UpdateUI()
        {
            if (batch == null)
                return;
            nameTMP.text = batch.Item.ItemName;
            // Integer division, so partial crates are dropped; if crateSize were 10, a quantity of
            // 25 shows 2.
            amountTMP.text = (batch.Quantity / OrderManager.crateSize).ToString();
            totalTMP.text = ((batch.Quantity * batch.Item.PlayerPurchasePrice) 
                - SingletonFindableMonobehavior<CommercialItemTypeHelper>.Instance.CalculateTypeDiscount(batch.Item.Type)
                )
                .ToString();
        }

        public void AddCrate()
        {
            // Crates already ordered plus crates still in the truck must stay below the delivery
            // cap, and the batch below the per-ware cap; otherwise the press is silently ignored.
            if (SingletonFindableMonobehavior<OrderManager>.Instance.crateCount + 
                SingletonFindableMonobehavior<TruckDeliveryManager>.Instance.cratesInTruck >= OrderManager.maxCratesPerDelivery 
                || batch.Quantity >= OrderManager.maxQuantityPerWare
                )
                return;
            SingletonFindableMonobehavior<OrderManager>.Instance.AddItem(batch.Item);
            UpdateUI();
        }

        public void RemoveCrate()
        {
            // The value RemoveItem returns decides the row's fate: at zero or below the row is
            // removed and never refreshed.
            if (SingletonFindableMonobehavior<OrderManager>.Instance.RemoveItem(batch.Item) <= 0)
            {
                SingletonFindableMonobehavior<PCUI>.Instance.OrderingUI.RemoveCartObject(this);
                return;
            }
            UpdateUI();

        }
    }
}
