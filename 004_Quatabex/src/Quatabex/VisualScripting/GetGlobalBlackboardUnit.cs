/*
 * Reads variables from the global blackboard by pointing the base unit's lookup at
 * GlobalDataManager's shared Blackboard.
 */
using Quatabex.Core;
using Quatabex.Utility;
using Unity.VisualScripting;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Get Global Blackboard Variable")]
    [UnitCategory("Quatabex/Variables/Global")]
    public class GetGlobalBlackboardUnit : GetBlackboardVariableBaseUnit
    {

        protected override IBlackBoard GetBlackboard()
        {
            return GlobalDataManager.Instance.Blackboard;
        }
    }
}
