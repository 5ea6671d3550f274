/*
 * Binds the generic game event node to string arguments and StringGameEvent assets.
 */
using ScriptableObjectArchitecture;
using Unity.VisualScripting;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Game Event Unit (String)")]
    [UnitCategory("Quatabex/GameEvents")]
    public class StringGameEventUnit : BaseGameEventUnit<string, StringGameEvent>
    {
    }
}
