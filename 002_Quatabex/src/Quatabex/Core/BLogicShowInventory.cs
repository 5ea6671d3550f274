/*
 * On start, marks the inventory belonging as owned, unhides the inventory UI through
 * HideUI(false), then destroys its GameObject.
 */
using Quatabex.UI;
using UnityEngine;

namespace Quatabex.Core
{
    public class BLogicShowInventory : BLogic
    {
        private void Start()
        {
            InitCurrentState();
        }

        public override void InitCurrentState()
        {
            if (!hasBelonging.Value)
            {
                hasBelonging.Value = true;
            }

            InventoryManagerUI.Instance.HideUI(false);

            Destroy(gameObject);
        }
    }
}
