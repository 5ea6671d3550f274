/*
 * Challenge save record extended with the string id of its item.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class ChallengeItemPersistentObjectData : ChallengePersistentObjectData
    {
        public string itemId;
    }
}
