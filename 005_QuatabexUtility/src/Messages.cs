/*
 * Static relay for notices: PostMessage numbers each message from 0 upward, raises MessagePosted
 * with the title, body and the duration as a float, and returns the id for a later ClearMessage.
 */
using System;
using UnityEngine;

namespace Quatabex.Utility
{
    public static class Messages
    {
        #region MessagePosted

        public static event Action<int, string, string, float> MessagePosted = (_, _, _, _) => { };

        public static event Action<int> MessageCleared = _ => { };

        #endregion

        private static int _currentId = -1;

        /// <summary>
        /// This code does not interpret the default duration; it is passed on as −1f.
        /// </summary>
        public static int PostMessage(string title, string body, int duration = -1)
        {
            _currentId++;
            MessagePosted(_currentId, title, body, (float)duration);
            return _currentId;
        }

        public static void ClearMessage(int msgId)
        {
            MessageCleared(msgId);
        }
    }
}
