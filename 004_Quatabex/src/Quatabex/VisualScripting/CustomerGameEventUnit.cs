/*
 * Binds the generic game event node to Customer arguments and CustomerGameEvent assets.
 */
using ScriptableObjectArchitecture;
using Quatabex.Core;
using Unity.VisualScripting;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Game Event Unit (Customer)")]
    [UnitCategory("Quatabex/GameEvents")]
    public class CustomerGameEventUnit : BaseGameEventUnit<Customer, CustomerGameEvent>
    {
    }
}
