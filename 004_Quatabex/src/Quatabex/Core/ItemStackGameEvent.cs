/*
 * Makes a ScriptableObject game event asset whose payload is an item stack.
 */
using UnityEngine;
namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "ItemStackGameEvent.asset", menuName = "Quatabex/Events/Item Stack")]
    public class ItemStackGameEvent : GameEventBase<Quatabex.Core.ItemStack> { }
}
