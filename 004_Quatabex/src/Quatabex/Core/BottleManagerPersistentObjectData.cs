/*
 * Saved state of the bottle manager: a single day number, visitDay.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class BottleManagerPersistentObjectData : PersistentObjectData
    {
        public int visitDay;
    }
}
