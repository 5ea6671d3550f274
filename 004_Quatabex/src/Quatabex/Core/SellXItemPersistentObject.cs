/*
 * Persists a sell-item challenge. Besides the shared challenge fields, it saves the listener's
 * item as a string id and restores it by looking the id up in ItemDatabase.
 */
using Quatabex.Gameplay;
using Quatabex.Utility;
using UnityEngine.Serialization;

namespace Quatabex.Core
{
    public class SellXItemPersistentObject : ChallengePersistentObject
    {
        private SellItemChallengeListener _sellItemChallengeListener;

        protected override void InitReferences()
        {
            base.InitReferences();
            _sellItemChallengeListener = GetComponent<SellItemChallengeListener>();
        }

        protected override PersistentObjectData CreateData()
        {
            return new ChallengeItemPersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            ((ChallengeItemPersistentObjectData)data).itemId = _sellItemChallengeListener.item.StringId;
            // The item id is set before the base call, which fills the shared challenge fields
            // into the same record.
            base.PopulateData(data);
        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            ChallengeItemPersistentObjectData castedData = (ChallengeItemPersistentObjectData)data;

            // Throws InvalidCastException if the id resolves to an item that is not a
            // CommercialItem.
            _sellItemChallengeListener.item = (CommercialItem)ItemDatabase.Instance.GetItem(castedData.itemId);
            base.LoadDataIntoObject(data);
        }
    }
}
