/*
 * On start, shows the clock UI, turns on time progression in ClockManager, sets hasBelonging to
 * true and destroys its GameObject, so the effect is applied once per spawned instance.
 */
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class BLogicClock : BLogic
    {
        private void Start()
        {
            InitCurrentState();
        }

        public override void InitCurrentState()
        {
            SingletonFindableMonobehavior<ClockAndMoneyUI>.Instance.ShowClock();
            SingletonFindableMonobehavior<ClockManager>.Instance.EnableTimeProgression();

            if (!hasBelonging.Value)
            {
                hasBelonging.Value = true;
            }

            Destroy(gameObject);
        }
    }
}
