using Quatabex.Core;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>Moves a quest to a given stage when something in the UI happens (e.g. the planner opened for the first time).</summary>
    public class QuestStageSetter : MonoBehaviour
    {
        [SerializeField] private QuestSystem questSystem;
        [SerializeField] private string questId;
        [SerializeField] private int stage;
        [Tooltip("Only moves the quest forward: nothing happens when it is already at this stage or later.")]
        [SerializeField] private bool onlyForward = true;

        public void SetStage()
        {
            if (!questSystem || string.IsNullOrEmpty(questId))
            {
                Debug.LogError($"[{nameof(QuestStageSetter)}]: Quest system or quest id not set.", this);
                return;
            }
            if (onlyForward && questSystem.GetQuestStage(questId) >= stage) return;
            questSystem.SetQuestStage(questId, stage);
        }
    }
}
