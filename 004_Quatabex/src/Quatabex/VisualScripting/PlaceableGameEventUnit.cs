/*
 * Binds the generic game event node to Placeable arguments and PlaceableGameEvent assets.
 */
using ScriptableObjectArchitecture;
using Quatabex.Core;
using Unity.VisualScripting;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Game Event Unit (Placeable)")]
    [UnitCategory("Quatabex/GameEvents")]
    public class PlaceableGameEventUnit : BaseGameEventUnit<Placeable, PlaceableGameEvent>
    {
    }
}
