/*
 * Static relay that numbers each PostGuy call from 0 upward, raises GuysPosted with the text and
 * amount, and returns the id that ClearGuy later passes on.
 */
using System;
using UnityEngine;

namespace Quatabex.Utility
{
    public static class Guys
    {
        /// <summary>
        /// Handlers start as empty lambdas, so the events can be raised with no subscribers.
        /// </summary>
        public static event Action<int, string, int> GuysPosted = (_, _, _) => { };
        public static event Action<int> GuysCleared = _ => { };
        private static int _currentId = -1;

        public static int PostGuy(string text, int amount)
        {
            _currentId++;
            GuysPosted(_currentId, text, amount);
            return _currentId;
        }

        public static void ClearGuy(int msgId)
        {
            GuysCleared(msgId);
        }
    }
}
