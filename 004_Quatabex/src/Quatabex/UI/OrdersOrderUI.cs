/*
 * Fills the orders page from its order field whenever UpdateUI is called. With no order, or an
 * order with no batches, it shows the no-order object and placeholder texts. Otherwise it formats
 * the arrival time, counts whole crates and hands the order to the OrderingUI, which lists its
 * wares.
 */
using Quatabex.Core;
using TMPro;
using UnityEngine;
using UnityEngine.Localization;

namespace Quatabex.UI
{
    /// <summary>
    /// The "orders" page of the ordering program: the order on its way, with its arrival time, crate count and
    /// wares (listed by the ordering program).
    /// </summary>
    public class OrdersOrderUI : MonoBehaviour
    {
        [Header("References")]
        [SerializeField] private OrderingUI orderingUI;
        [SerializeField] private TMP_Text arrivalTimeTMP;
        [SerializeField] private TMP_Text cratesTMP;
        [SerializeField] private GameObject noOrderGO;
        [SerializeField] private LocalizedString noOrderRef;

        public OrderManager.Order order;

        public void UpdateUI()
        {
            bool hasOrder = order != null && order.Batches != null && order.Batches.Count > 0;
            if (noOrderGO)
            {
                noOrderGO.SetActive(!hasOrder);
            }

            if (!hasOrder)
            {
                if (arrivalTimeTMP)
                {
                    // Falls back to "-" when no localized string is set.
                    arrivalTimeTMP.text = noOrderRef != null && !noOrderRef.IsEmpty ? noOrderRef.GetLocalizedString() : "-";
                }
                if (cratesTMP)
                {
                    cratesTMP.text = "0";
                }
                return;
            }

            // order.time holds hours with a fraction. For example, 14.75 gives 14 hours and (0.75
            // × 60) = 45 minutes, shown as "14:45".
            int hours = Mathf.FloorToInt(order.time);
            int minutes = Mathf.FloorToInt((order.time - hours) * 60f);
            if (arrivalTimeTMP)
            {
                arrivalTimeTMP.text = $"{hours:00}:{minutes:00}";
            }

            int units = 0;
            foreach (var batch in order.Batches)
            {
                // Negative batch quantities count as zero instead of lowering the total.
                units += Mathf.Max(0, batch.Quantity);
            }
            if (cratesTMP)
            {
                // Integer division counts only full crates. For example, 25 units with a crate
                // size of 10 would show "2".
                cratesTMP.text = (units / OrderManager.crateSize).ToString();
            }

            // Falls back to the nearest OrderingUI among the parents when the field is unassigned.
            var ordering = orderingUI != null ? orderingUI : GetComponentInParent<OrderingUI>();
            if (ordering != null)
            {
                ordering.ShowOrder(order);
            }
        }
    }
}
