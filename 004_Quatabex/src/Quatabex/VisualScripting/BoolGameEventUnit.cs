/*
 * Binds the generic game event node to bool arguments and BoolGameEvent assets.
 */
using ScriptableObjectArchitecture;
using Unity.VisualScripting;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Game Event Unit (Bool)")]
    [UnitCategory("Quatabex/GameEvents")]
    public class BoolGameEventUnit : BaseGameEventUnit<bool, BoolGameEvent>
    {
    }
}
