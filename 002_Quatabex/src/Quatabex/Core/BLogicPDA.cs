/*
 * On start, marks the PDA belonging as owned and, when the flag was still false, activates the
 * quest-objective canvas and calls its intro hide; the object then destroys itself.
 */
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class BLogicPDA : BLogic
    {
        private void Start()
        {
            InitCurrentState();
        }

        public override void InitCurrentState()
        {
            // When the flag is already true, both UI calls are skipped and only the destroy runs.
            if (!hasBelonging.Value)
            {
                hasBelonging.Value = true;

                SingletonFindableMonobehavior<QuestObjectiveNotificationUI>.Instance.trackedCanvasGroup.gameObject.SetActive(true);
                SingletonFindableMonobehavior<QuestObjectiveNotificationUI>.Instance.GraceIntroHideCanvasGroup();
            }

            Destroy(gameObject);
        }
    }
}
