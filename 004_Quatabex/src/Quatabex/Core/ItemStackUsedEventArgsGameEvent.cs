/*
 * Makes a ScriptableObject game event asset whose payload is the player's use of a stack on the
 * world.
 */
using UnityEngine;
namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "ItemStackUsedEventArgsGameEvent.asset", menuName = "Quatabex/Events/Item Stack Used")]
    public class ItemStackUsedEventArgsGameEvent : GameEventBase<Quatabex.Core.ItemStackUsedEventArgs> { }
}
