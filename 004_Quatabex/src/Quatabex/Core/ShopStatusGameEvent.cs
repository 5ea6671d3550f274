/*
 * Lets a game event carrying a ShopStatus be created as an asset from the Quatabex menu.
 */
using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "ShopStatusGameEvent.asset", menuName = "Quatabex/Game Events/Shop Status")]
    public class ShopStatusGameEvent : GameEventBase<ShopStatus>
    {
    }
}
