/*
 * Persists only the base object fields, for objects whose components keep no saved state of their
 * own.
 */
namespace Quatabex.Core
{
    public class DefaultPersistentObject : PersistentObject
    {
        protected override void InitReferences() { }

        protected override PersistentObjectData CreateData()
        {
            return new PersistentObjectData();
        }
    }
}
