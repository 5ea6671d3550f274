/*
 * Writes variables to the global blackboard by returning GlobalDataManager's shared Blackboard as
 * the target of the base unit's set operation.
 */
using Quatabex.Core;
using Quatabex.Utility;
using Unity.VisualScripting;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Set Global Blackboard Variable")]
    [UnitCategory("Quatabex/Variables/Global")]
    public class SetGlobalBlackboardVariableUnit : SetBlackboardVariableBaseUnit
    {

        protected override IBlackBoard GetBlackboard()
        {
            return GlobalDataManager.Instance.Blackboard;
        }
    }
}
