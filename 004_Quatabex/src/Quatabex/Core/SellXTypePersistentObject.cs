/*
 * Persists a sell-type challenge. The listener's CommercialItemType is written into the record
 * before the shared challenge fields, and it is read back before those are restored.
 */
using Quatabex.Gameplay;
using UnityEngine.Serialization;

namespace Quatabex.Core
{
    public class SellXTypePersistentObject : ChallengePersistentObject
    {
        private SellTypeChallengeListener _sellTypeChallengeListener;
        protected override void InitReferences()
        {
            base.InitReferences();
            _sellTypeChallengeListener = GetComponent<SellTypeChallengeListener>();
        }
        protected override PersistentObjectData CreateData()
        {
            // Both overrides cast the record to ChallengeTypePersistentObjectData, so this must
            // keep returning that type.
            return new ChallengeTypePersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            ((ChallengeTypePersistentObjectData)data).type = _sellTypeChallengeListener.type;
            base.PopulateData(data);
        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            ChallengeTypePersistentObjectData castedData = (ChallengeTypePersistentObjectData)data;
            _sellTypeChallengeListener.type = castedData.type;
            base.LoadDataIntoObject(data);
        }
    }
}
