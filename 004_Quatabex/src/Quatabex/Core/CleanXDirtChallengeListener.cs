using ScriptableObjectArchitecture;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>Counts the dirt spots the player cleans (each one raises the day's cleaned count) for a challenge.</summary>
    public class CleanXDirtChallengeListener : ChallengeListener
    {
        [SerializeField] IntVariable dirtCleanedToday;

        public override string WhatIsCounted()
        {
            return "";
        }

        private void OnEnable()
        {
            dirtCleanedToday.AddListener(OnCleaned);
        }

        private void OnDisable()
        {
            dirtCleanedToday.RemoveListener(OnCleaned);
        }

        void OnCleaned(int cleanedToday)
        {
            // The count goes back to 0 at the day's end: that is no cleaning.
            if (cleanedToday > 0)
            {
                _challenge.IncreaseCount(1);
            }
        }

        public override void Randomize()
        {
        }
    }
}
