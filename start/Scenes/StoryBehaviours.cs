using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Quatabex.Start
{
    /// <summary>
    /// The dialogue box's input: the Dialogue map's Confirm finishes the typing of a line, or goes on to the next one
    /// where the box waits for the player. The game's scripts leave this to the scene (MarkLineComplete is called by
    /// no script), so the start's dialogue box carries it as its scene binding.
    /// </summary>
    public class DialogueInput : MonoBehaviour
    {
        [SerializeField] private YarnToQuatabexDialogueUI dialogueUI;

        private PlayerInputActions _inputActions;

        private void Awake()
        {
            _inputActions = new PlayerInputActions();
            _inputActions.Dialogue.Confirm.performed += OnConfirm;
        }

        private void OnEnable() => _inputActions.Dialogue.Enable();

        private void OnDisable() => _inputActions.Dialogue.Disable();

        private void OnDestroy() => _inputActions.Dispose();

        private void OnConfirm(InputAction.CallbackContext context)
        {
            if (GamepadManager.InputEnabled && DialogueUtils.IsDialogueRunning()) dialogueUI.MarkLineComplete();
        }
    }

    /// <summary>
    /// The intro's scene part: the game's intro runs over the bus ride, with the cutscene manager in intro mode until
    /// the intro_end command. When the TutorialTrigger shows this object (once a save), it turns intro mode on and
    /// shows the intro's dialogue trigger with the bus ride's scenery, which stays until the intro ends; the demo starts
    /// past the intro and gets neither.
    /// </summary>
    public class IntroGate : MonoBehaviour
    {
        [SerializeField] private GameObject introDialogue;
        [SerializeField] private GameObject busRide;
        [SerializeField] private GameObject rideTerminal;
        [SerializeField] private GameEvent introEnded;

        private void Awake() => introEnded.AddListener(EndRide);

        private void OnDestroy() => introEnded.RemoveListener(EndRide);

        private void Update()
        {
            // At the terminal the ride is over: its scroller goes, as a scroller in the scene keeps the pause menu shut
            if (!rideTerminal || !rideTerminal.activeInHierarchy) return;
            Destroy(busRide.GetComponent<BackgroundScroller>());
            enabled = false;
        }

        private void EndRide()
        {
            if (busRide) Destroy(busRide);
        }

        private void OnEnable()
        {
            var globals = SingletonFindableMonobehavior<GlobalDataManager>.Instance;
            var cutscenes = SingletonFindableMonobehavior<CutsceneManager>.Instance;
            if ((globals && globals.isDemo) || !cutscenes) return;
            cutscenes.intro = true;
            busRide.SetActive(true);
            introDialogue.SetActive(true);
        }
    }

    /// <summary>The camper's morning, a persistent call in its scene: when the player wakes up (the SleepEnded event),
    /// the camper's one-shot dialogue trigger is shown again, so that its script runs each morning as on each load.</summary>
    public class WakeUpDialogue : MonoBehaviour
    {
        [SerializeField] private GameEvent sleepEnded;
        [SerializeField] private GameObject dialogueTrigger;

        private void OnEnable() => sleepEnded.AddListener(Show);

        private void OnDisable() => sleepEnded.RemoveListener(Show);

        private void Show() => dialogueTrigger.SetActive(true);
    }

    /// <summary>The planner entry's click, a persistent call in a scene: the button selects (or tracks) its quest.</summary>
    public class QuestEntryClick : MonoBehaviour
    {
        private void Awake()
        {
            var entry = GetComponent<QuestListEntryUI>();
            entry.button.OnClick.AddListener(entry.ButtonSelect);
        }
    }

    /// <summary>The particle renderer's part: nothing is drawn here, so a particle system shows as its sprite while it
    /// plays.</summary>
    public class ParticleView : MonoBehaviour
    {
        [SerializeField] private ParticleSystem particles;
        [SerializeField] private SpriteRenderer view;

        private void LateUpdate() => view.enabled = particles.isPlaying;
    }
}
