/*
 * Challenge save record type adding no fields to the shared challenge ones.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class CheckoutXHappyCustomersPersistentObjectData : ChallengePersistentObjectData
    {
    }
}
