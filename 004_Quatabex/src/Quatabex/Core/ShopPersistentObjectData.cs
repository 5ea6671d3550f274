/*
 * Save record adding a shop's current customer amount to the base fields.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class ShopPersistentObjectData : PersistentObjectData
    {
        public int currentCustomerAmount;
    }
}
