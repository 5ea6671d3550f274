/*
 * Status of a whole quest, from undiscovered to completed or cancelled.
 */
namespace Quatabex.UI
{
    public enum QuestStatus
    {
        Undiscovered,
        InProgress,
        Completed,
        Cancelled
    }
}
