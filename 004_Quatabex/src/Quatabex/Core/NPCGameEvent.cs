/*
 * Asset type for a game event that carries an NPC, creatable from the Quatabex menu.
 */
using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "NPCGameEvent.asset", menuName = "Quatabex/Game Events/NPC")]
    public class NPCGameEvent : GameEventBase<NPC>
    {
    }
}
