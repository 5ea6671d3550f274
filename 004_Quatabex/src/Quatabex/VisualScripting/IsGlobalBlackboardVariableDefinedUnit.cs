/*
 * Checks whether variables exist on the global blackboard by handing GlobalDataManager's shared
 * Blackboard to the base unit.
 */
using Quatabex.Core;
using Quatabex.Utility;
using Unity.VisualScripting;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Is Global Blackboard Variable Defined")]
    [UnitCategory("Quatabex/Variables/Global")]
    public class IsGlobalBlackboardVariableDefinedUnit : IsBlackboardVariableDefinedBaseUnit
    {

        protected override IBlackBoard GetBlackboard()
        {
            return GlobalDataManager.Instance.Blackboard;
        }
    }
}
