/*
 * Persists a batch-ordered challenge. On top of the shared challenge fields, it saves the
 * listener's specific item as its string id. On load it looks that id up in ItemDatabase and casts
 * the result to CommercialItem. Both paths use the listener cached by InitReferences.
 */
using Quatabex.Gameplay;
using Quatabex.Utility;
using UnityEngine.Serialization;

namespace Quatabex.Core
{
    public class BatchOrderedChallengePersistentObject : ChallengePersistentObject
    {
        private BatchOrderedChallengeListener _batchOrderedChallengeListener;

        protected override void InitReferences()
        {
            base.InitReferences();
            _batchOrderedChallengeListener = GetComponent<BatchOrderedChallengeListener>();
        }

        protected override PersistentObjectData CreateData()
        {
            return new ChallengeItemPersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            ((ChallengeItemPersistentObjectData)data).itemId = _batchOrderedChallengeListener.specificItem.StringId;
            // The item id is written before the base call, which fills the shared challenge fields
            // into the same record.
            base.PopulateData(data);
        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            ChallengeItemPersistentObjectData castedData = (ChallengeItemPersistentObjectData)data;

            // Throws InvalidCastException if the stored id resolves to an item that is not a
            // CommercialItem.
            _batchOrderedChallengeListener.specificItem = (CommercialItem)ItemDatabase.Instance.GetItem(castedData.itemId);
            base.LoadDataIntoObject(data);
        }
    }
}
