/*
 * On start, sets the sneakers' hasBelonging flag to true and destroys its GameObject, so the
 * pickup takes effect once per spawned instance.
 */
using ScriptableObjectArchitecture;
using Quatabex.UI;
using UnityEngine;

namespace Quatabex.Core
{
    public class BLogicSneakers : BLogic
    {
        [SerializeField] FloatVariable sprintModifierVar;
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
