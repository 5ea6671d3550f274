using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core.YarnCommands
{
    /// <summary>What an NPC can say: greetings, conversations, and the menu offered after a conversation.</summary>
    [CreateAssetMenu(fileName = "New Dialogue Settings", menuName = "Quatabex/Dialogue/Dialogue Settings")]
    public class DialogueSettings : ScriptableObject
    {
        public List<DialogueOption> greetingsOptions = new();
        public List<DialogueOption> dialogueOptions = new();

        [Tooltip("Offered after a conversation, when the menu conditions hold.")]
        public YarnProgram menuProgram;
        public DialogueConditionSet menuConditionSet = new();
    }
}
