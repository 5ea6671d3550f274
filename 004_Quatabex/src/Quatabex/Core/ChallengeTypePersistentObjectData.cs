/*
 * Challenge save record extended with the commercial item type it tracks.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class ChallengeTypePersistentObjectData : ChallengePersistentObjectData
    {
        public CommercialItemType type;
    }
}
