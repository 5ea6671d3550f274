/*
 * Save record adding a poster's id and decay day to the base fields.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class PosterPersistentObjectData : PersistentObjectData
    {
        public string posterID;
        public int decayDay;
    }
}
