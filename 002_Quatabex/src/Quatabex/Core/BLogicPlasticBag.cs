/*
 * Sets the plastic bag's hasBelonging flag to true on start and destroys its GameObject; it
 * applies no other effect.
 */
using Quatabex.UI;
using UnityEngine;

namespace Quatabex.Core
{
    public class BLogicPlasticBag : BLogic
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

            Destroy(gameObject);
        }
    }
}
