/*
 * Binds the generic game event node to NPC arguments and NPCGameEvent assets.
 */
using ScriptableObjectArchitecture;
using Quatabex.Core;
using Unity.VisualScripting;


namespace Quatabex.VisualScripting
{
    [UnitTitle("Game Event Unit (NPC)")]
    [UnitCategory("Quatabex/GameEvents")]
    public class NPCGameEventUnit : BaseGameEventUnit<NPC, NPCGameEvent>
    {
    }
}
