/*
 * Persists a happy-customers checkout challenge with only the shared challenge fields. Its
 * overrides add nothing beyond checking the record's type.
 */
namespace Quatabex.Core
{
    public class CheckoutXHappyCustomersPersistentObject : ChallengePersistentObject
    {
        protected override void InitReferences()
        {
            base.InitReferences();
        }
        protected override PersistentObjectData CreateData()
        {
            return new CheckoutXHappyCustomersPersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            // The discarded cast throws InvalidCastException when the record is not
            // CheckoutXHappyCustomersPersistentObjectData.
            _ = (CheckoutXHappyCustomersPersistentObjectData)data;
            base.PopulateData(data);
        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            _ = (CheckoutXHappyCustomersPersistentObjectData)data;
            base.LoadDataIntoObject(data);
        }
    }
}
