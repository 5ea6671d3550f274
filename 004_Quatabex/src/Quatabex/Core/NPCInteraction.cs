using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Lets the player talk to an NPC: interacting starts the NPC's selected dialogue option.
    /// </summary>
    public class NPCInteraction : CommonInteractable
    {
        [Header("References")]
        [SerializeField] private NPCDialogue npcDialogue;
        [SerializeField] private NPC npc;

        private void Awake()
        {
            if (!npcDialogue)
            {
                npcDialogue = GetComponentInParent<NPCDialogue>();
            }
            if (!npcDialogue)
            {
                npcDialogue = GetComponentInChildren<NPCDialogue>(true);
            }
            if (!npc)
            {
                npc = npcDialogue ? npcDialogue.NPC : GetComponentInParent<NPC>();
            }
        }

        public override bool CanInteract(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            return base.CanInteract(selectedItemStack, worldPosition)
                && npcDialogue
                && !(npc && npc.InDialogue)
                && !DialogueUtils.IsDialogueRunning();
        }

        public override InteractionResult OnInteracted(ItemStack selectedItemStack, Vector2 worldPosition)
        {
            if (Disabled || !npcDialogue || (npc && npc.InDialogue))
            {
                return InteractionResult.Fail;
            }

            // Without a selected option the NPC opens its menu dialogue instead, which is still a conversation.
            npcDialogue.TryStartSelectedDialogueOption();
            return InteractionResult.Success;
        }
    }
}
