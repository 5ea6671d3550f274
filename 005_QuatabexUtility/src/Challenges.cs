/*
 * Static relay that numbers challenges and raises events so listeners can show or remove them.
 * Each post takes the next id, starting at 0, which ClearChallenge later passes on.
 */
using System;
using UnityEngine;

namespace Quatabex.Utility
{
    public static class Challenges
    {
        /// <summary>
        /// Handlers start as empty lambdas, so the events can be raised with no subscribers.
        /// </summary>
        public static event Action<int, string, int> ChallengePosted = (_, _, _) => { };
        public static event Action<int> ChallengeCleared = _ => { };
        private static int _currentId = -1;

        public static int PostChallenge(string text, int reward)
        {
            _currentId++;
            ChallengePosted(_currentId, text, reward);
            return _currentId;
        }

        public static void ClearChallenge(int msgId)
        {
            ChallengeCleared(msgId);
        }
    }
}
