/*
 * Binds the generic game event node to float arguments and FloatGameEvent assets.
 */
using ScriptableObjectArchitecture;
using Unity.VisualScripting;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Game Event Unit (Float)")]
    [UnitCategory("Quatabex/GameEvents")]
    public class FloatGameEventUnit : BaseGameEventUnit<float, FloatGameEvent>
    {
    }
}
