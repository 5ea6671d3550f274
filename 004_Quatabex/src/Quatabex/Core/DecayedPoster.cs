/*
 * Destroys its own game object at start when the clock's day has reached decayDay, so a decayed
 * poster disappears once its extra days pass.
 */
using Quatabex.Core;
using Quatabex.Interaction;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.EventSystems;
using static Quatabex.Utility.UtilityFunctions;
using UnityEngine.AddressableAssets;

namespace Quatabex.Core
{
    public class DecayedPoster : MonoBehaviour
    {
        public int decayDay;

        private void Start()
        {
            if(ClockManager.Instance.dayCount >= decayDay)
            {
                Destroy(gameObject);
            }
        }
    }
}
