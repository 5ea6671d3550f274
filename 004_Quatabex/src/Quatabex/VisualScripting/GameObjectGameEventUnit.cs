/*
 * Binds the generic game event node to GameObject arguments and GameObjectGameEvent assets.
 */
using ScriptableObjectArchitecture;
using Unity.VisualScripting;
using UnityEngine;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Game Event Unit (Game Object)")]
    [UnitCategory("Quatabex/GameEvents")]
    public class GameObjectGameEventUnit : BaseGameEventUnit<GameObject, GameObjectGameEvent>
    {
    }
}
