/*
 * Save record adding a poster's decay day to the base object fields.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class DecayedPosterPersistentObjectData : PersistentObjectData
    {
        public int decayDay;
    }
}
