/*
 * A game event asset that passes a Placeable to its listeners when raised.
 */
using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "PlaceableGameEvent.asset", menuName = "Quatabex/Game Events/Placeable")]
    public class PlaceableGameEvent : GameEventBase<Placeable>
    {
    }
}
