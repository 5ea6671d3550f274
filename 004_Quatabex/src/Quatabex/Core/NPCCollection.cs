/*
 * Asset type that holds NPCs in a Collection, creatable from the Quatabex menu.
 */
using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "NPCCollection.asset", menuName = "Quatabex/Collections/NPCs")]
    public class NPCCollection : Collection<NPC>
    {
    }
}
