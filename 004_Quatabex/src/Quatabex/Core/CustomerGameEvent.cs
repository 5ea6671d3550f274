/*
 * A game event asset that carries a Customer, created from the Quatabex menu.
 */
using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "CustomerGameEvent.asset", menuName = "Quatabex/Game Events/Customer")]
    public class CustomerGameEvent : GameEventBase<Customer>
    {
    }
}
