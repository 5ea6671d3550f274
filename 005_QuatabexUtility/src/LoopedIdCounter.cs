/*
 * Hands out increasing ids and wraps to 0 after reaching maxValue; with maxValue 2 and the default
 * start of −1, GetNewId returns 0, 1, 2, 0, 1.
 */
using UnityEngine;

namespace Quatabex.Utility
{
    public class LoopedIdCounter 
    {
        private readonly int _maxValue;
        private int _currentId;

        public LoopedIdCounter(int maxValue = int.MaxValue, int startingId = -1)
        {
            _maxValue = maxValue;
            _currentId = startingId;
        }
        
        public int CurrentId => _currentId;

        public int GetNewId()
        {
            // The check comes before the increment, so the default int.MaxValue wraps to 0 instead
            // of overflowing.
            if (_currentId == _maxValue)
            {
                _currentId = 0;
                return _currentId;
            }
            _currentId++;
            return _currentId;
        }

    }
}
