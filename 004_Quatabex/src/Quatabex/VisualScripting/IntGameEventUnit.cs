/*
 * Binds the generic game event node to int arguments and IntGameEvent assets.
 */
using ScriptableObjectArchitecture;
using Unity.VisualScripting;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Game Event Unit (Int)")]
    [UnitCategory("Quatabex/GameEvents")]
    public class IntGameEventUnit : BaseGameEventUnit<int, IntGameEvent>
    {
    }
}
