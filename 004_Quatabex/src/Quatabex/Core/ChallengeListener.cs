using Febucci.UI.Actions;
using UnityEngine;

namespace Quatabex.Core
{
    /*
     *  Manages Challenges that need more Infomation from obects in the game.
     *  e.g - sell x of an item
     * 
     */
    public abstract class ChallengeListener : MonoBehaviour
    {
        protected Challenge _challenge;

        public abstract void Randomize();

        public abstract string WhatIsCounted();

        protected void Start()
        {
            _challenge = GetComponent<Challenge>();
        }
    }
}
