/*
 * Tutorial that starts by setting inDeliveryTutorial on the TruckDeliveryManager and completes
 * only when an outside caller invokes CompleteTutorial, which fires tutorialCompleted once.
 */
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class WaitTutorial : Tutorial
    {
        public override void StartTutorial()
        {
            // Repeated or late start calls do nothing.
            if (isStarted || isCompleted) { return; }

            TruckDeliveryManager tdm = SingletonFindableMonobehavior<TruckDeliveryManager>.Instance;
            tdm.inDeliveryTutorial = true;
            isStarted = true;
        }
        private void Update()
        {
            if (!isStarted || isCompleted) { return; }
        }

        public override void CompleteTutorial()
        {
            // A completion request before the start is ignored, so the event cannot fire for a
            // tutorial that never began.
            if (!isStarted || isCompleted) { return; }

            isCompleted = true;
            tutorialCompleted.Invoke();
        }
    }
}
