/*
 * Shows the first tutorial panel once and records that on the global blackboard, so any later
 * Start that finds the key skips the panel.
 */
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class TutorialTrigger : MonoBehaviour
    {
        [SerializeField] private GameObject firstTutorialPanel;

        public static readonly string BlackboardKeyShopTutorialRead = "ShopTutorialRead";

        private void Start()
        {
            var globals = SingletonFindableMonobehavior<GlobalDataManager>.Instance;
            var blackboard = globals.Blackboard;

            // Only the key's presence is checked, so a stored value of false would still suppress
            // the panel.
            if (!blackboard.ContainsKey(BlackboardKeyShopTutorialRead))
            {
                firstTutorialPanel.SetActive(true);
                blackboard.SetValue(BlackboardKeyShopTutorialRead, true);
            }
        }
    }
}
