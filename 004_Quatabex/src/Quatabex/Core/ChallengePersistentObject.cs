/*
 * Copies a Challenge component's progress into ChallengePersistentObjectData on save and back on
 * load: appearance order, issue day, claimed and reroll flags, status and counter. In both
 * directions the base fields are handled first. The item and type challenge subclasses build on it
 * by handling their own field and then calling these overrides.
 */
namespace Quatabex.Core
{
    public class ChallengePersistentObject : PersistentObject
    {
        private Challenge _challenge;

        protected override void InitReferences()
        {
            // Left null when the GameObject has no Challenge; save and load then log an error and
            // skip the challenge fields, which keep their defaults.
            _challenge = GetComponent<Challenge>();
        }

        protected override PersistentObjectData CreateData()
        {
            return new ChallengePersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            base.PopulateData(data);
            
            // Throws InvalidCastException unless the record is a ChallengePersistentObjectData or
            // a subclass, so every CreateData override here must return one.
            ChallengePersistentObjectData castedData = (ChallengePersistentObjectData)data;
            if(_challenge != null)
            {
                castedData.appearanceOrder = _challenge.appearanceOrder;
                castedData.issueDay = _challenge.issueDay;
                castedData.claimed = _challenge.claimed;
                castedData.hasRerolled = _challenge.hasRerolled;
                castedData.status = _challenge.status;
                castedData.counter = _challenge.counter;
            }
            else
            {
                UnityEngine.Debug.LogError("Challenge should not be null in PopulateData", transform);
            }
        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            base.LoadDataIntoObject(data);

            ChallengePersistentObjectData castedData = (ChallengePersistentObjectData)data;
            if(_challenge != null)
            {
                _challenge.appearanceOrder = castedData.appearanceOrder;
                _challenge.issueDay = castedData.issueDay;
                _challenge.claimed = castedData.claimed;
                _challenge.hasRerolled = castedData.hasRerolled;
                _challenge.status = castedData.status;
                _challenge.counter = castedData.counter;
            }
            else
            {
                UnityEngine.Debug.LogError("Challenge should not be null in LoadDataIntoObject", transform);
            }
        }
    }
}
