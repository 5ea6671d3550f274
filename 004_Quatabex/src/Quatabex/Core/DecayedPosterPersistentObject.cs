/*
 * Persists a decayed poster's decay day. Saving writes it after the base fields; loading restores
 * the base fields first and then sets the day back on the DecayedPoster component.
 */
namespace Quatabex.Core
{
    public class DecayedPosterPersistentObject : PersistentObject
    {
        private DecayedPoster decayedPoster;

        protected override void InitReferences()
        {
            // Cached once; both save and load dereference it, so the component must be on the same
            // GameObject.
            decayedPoster = GetComponent<DecayedPoster>();
        }

        protected override PersistentObjectData CreateData()
        {
            return new DecayedPosterPersistentObjectData();
        }

        protected override void PopulateData(PersistentObjectData data)
        {
            base.PopulateData(data);
            DecayedPosterPersistentObjectData castedData = (DecayedPosterPersistentObjectData)data;
            castedData.decayDay= decayedPoster.decayDay;
        }

        protected override void LoadDataIntoObject(PersistentObjectData data)
        {
            base.LoadDataIntoObject(data);
            DecayedPosterPersistentObjectData castedData = (DecayedPosterPersistentObjectData)data;
            decayedPoster.decayDay = castedData.decayDay;
        }
    }
}
