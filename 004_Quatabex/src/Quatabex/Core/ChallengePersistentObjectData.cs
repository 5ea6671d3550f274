/*
 * Save record of one challenge's progress, layered on the base object fields.
 */
using System;

namespace Quatabex.Core
{
    [Serializable]
    public class ChallengePersistentObjectData : PersistentObjectData
    {
        public int appearanceOrder;
        public int issueDay;
        public bool claimed;
        public bool hasRerolled;
        public Challenge.ChallengeStatus status;
        public int counter;
    }
}
