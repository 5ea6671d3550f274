/*
 * On start, enables the PDA tab button at intIndex, sets hasBelonging to true, then destroys its
 * own GameObject, so the unlock runs once per spawned instance.
 */
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class BLogicAppUnlock : BLogic
    {
        public int intIndex = 5;

        private void Start()
        {
            InitCurrentState();
        }

        public override void InitCurrentState()
        {
            SingletonFindableMonobehavior<OpenGameMenuScript>.Instance.pdaTabGroup.SetButtonActive(intIndex);

            if (!hasBelonging.Value)
            {
                hasBelonging.Value = true;
            }

            Destroy(gameObject);
        }
    }
}
