using Quatabex.Core;

namespace Quatabex.UI
{
    /// <summary>Raised by the quest system when one objective of a quest changes status.</summary>
    public class QuestObjectiveUpdatedArgs
    {
        public QuestSetting quest;
        public int objectiveId;
        public ObjectiveStatus status;

        public QuestObjectiveUpdatedArgs(QuestSetting quest, int objectiveId, ObjectiveStatus status)
        {
            this.quest = quest;
            this.objectiveId = objectiveId;
            this.status = status;
        }
    }
}
