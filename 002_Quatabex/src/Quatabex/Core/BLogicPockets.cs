/*
 * On start, passes slotsTotal to the player inventory's UpdateAvailableSlots, then destroys
 * itself; it keeps no hasBelonging flag.
 */
using UnityEngine;


namespace Quatabex.Core
{
    public class BLogicPockets : MonoBehaviour
    {
        public int slotsTotal = 5;

        private void Start()
        {
            PlayerController.Instance.InventoryHolder.UpdateAvailableSlots(slotsTotal);

            Destroy(gameObject);
        }
    }    
}
