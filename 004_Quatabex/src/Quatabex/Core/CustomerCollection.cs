/*
 * A Collection asset of Customer entries, created from the Quatabex asset menu.
 */
using Quatabex.Core;
using UnityEngine;

namespace ScriptableObjectArchitecture
{
    [CreateAssetMenu(fileName = "CustomerCollection.asset", menuName = "Quatabex/Collections/Customers")]
    public class CustomerCollection : Collection<Customer>
    {
    }
}
