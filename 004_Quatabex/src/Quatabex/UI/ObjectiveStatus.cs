/*
 * Status of one quest objective, carried by QuestObjectiveUpdatedArgs.
 */
namespace Quatabex.UI
{
    public enum ObjectiveStatus
    {
        NotDiscovered,
        InProgress,
        Completed,
        Cancelled
    }
}
