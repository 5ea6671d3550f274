/*
 * Lets a variable holding a ShopStatus be created as an asset from the Quatabex menu.
 */
using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "ShopStatusVariable.asset", menuName = "Quatabex/Variables/Shop Status")]
    public class ShopStatusVariable : BaseVariable<ShopStatus>
    {
    }
}
