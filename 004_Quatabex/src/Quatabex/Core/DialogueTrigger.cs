/*
 * Starts a Yarn dialogue on request, but holds it until the game is in the passive state and no
 * other dialogue is running. A request, from OnEnable when openOnEnable is set or from
 * RequestToTriggerDialogue, only raises a flag; Update polls it each frame and starts the dialogue
 * with the NPC found by name.
 */
using UnityEngine;

namespace Quatabex.Core
{
    public class DialogueTrigger : MonoBehaviour
    {
        [Header("Trigger")]
        [SerializeField] private bool openOnEnable;
        
        [Header("Dialogue Settings")]
        [SerializeField] private YarnProgram program;
        [SerializeField] private string startNode = "Start";
        [SerializeField] private string npcName = "Player";
        [SerializeField] private DialogueType dialogueType;
        
        private bool _requestDialogueStart;
        
        private void OnEnable()
        {
            if (openOnEnable)
            {
                RequestToTriggerDialogue();
            }
        }

        private void Update()
        {
            // Waiting for the game to enter passive state.
            if (_requestDialogueStart && GameStateManager.GameState == GameState.Passive && !DialogueUtils.IsDialogueRunning())
            {
                // The flag is cleared before starting, so each request opens the dialogue once.
                _requestDialogueStart = false;
                DialogueUtils.StartDialogue(program, startNode, NPC.GetNPCByName(npcName), dialogueType).onDialogueComplete.AddListener(() =>
                {
                    // When the dialogue completes, interaction is allowed again from the next
                    // frame.
                    InteractionSystem.Instance.SetCanInteractNextFrame();
                });
                // One shot: the trigger goes with its dialogue
                if (openOnEnable) gameObject.SetActive(false);
            }
        }

        public void RequestToTriggerDialogue()
        {
            _requestDialogueStart = true;
        }
    }
}
