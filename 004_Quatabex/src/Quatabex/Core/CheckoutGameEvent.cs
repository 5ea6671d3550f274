/*
 * Game event carrying CheckoutEventArgs, which the happy-customer challenge listener subscribes
 * to.
 */
using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "CheckoutGameEvent.asset", menuName = "Quatabex/Game Events/Checkout")]
    public class CheckoutGameEvent : GameEventBase<CheckoutEventArgs>
    {
    }
}
