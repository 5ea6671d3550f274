/*
 * Saved state of one bottle spot: whether it holds a bottle and which sprite index it uses.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class BottleSpotPersistentObjectData : PersistentObjectData
    {
        public bool hasBottle;
        public int spriteIndex;
    }
}
