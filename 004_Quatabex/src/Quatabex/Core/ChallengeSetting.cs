/*
 * Asset holding one challenge's tuning: the localized text with the *amount* and *what*
 * placeholders that Challenge fills in, plus the reward, target count, task type and the days
 * allowed before expiry.
 */
using UnityEngine;
using Febucci.UI.Actions;
using UnityEngine.Localization;
using Object = System.Object;

namespace Quatabex.Core
{
    [CreateAssetMenu(fileName = "New Challenge Setting", menuName = "Quatabex/Challenges/ChallengeSetting")]
    public class ChallengeSetting : ScriptableObject
    {
        [SerializeField] LocalizedString textRef;
        public string Text
            => textRef.GetLocalizedString();

        public int reward;
        public int daysToComplete;
        public Challenge.TaskType taskType;
        public Challenge.ChallengeDurationType challengeDurationType;
        public int maxCount;
    }
}
