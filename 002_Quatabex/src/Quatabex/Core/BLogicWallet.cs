/*
 * On start, shows the money display in ClockAndMoneyUI, sets hasBelonging to true and destroys its
 * GameObject; the money display is shown whether or not the flag was already set.
 */
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class BLogicWallet : BLogic
    {
        private void Start()
        {
            InitCurrentState();
        }

        public override void InitCurrentState()
        {
            SingletonFindableMonobehavior<ClockAndMoneyUI>.Instance.ShowMoney();

            if (!hasBelonging.Value)
            {
                hasBelonging.Value = true;
            }

            Destroy(gameObject);
        }
    }
}
