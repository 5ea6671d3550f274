/*
 * Picks and plays one NPC's conversations, using separate selectors for the main option and the
 * greeting that share one Random. Start rerolls once per in-game day. Update rechecks validity and
 * periodically asks for a better option. A finished main dialogue sets whether non-fallback
 * options are allowed before the next pick, and may request a menu program that Update then
 * starts. Static state links all instances: a reroll event each NPC subscribes to, and a flag
 * marking that one of them is talking.
 */
using System;
using System.Linq;
using Quatabex.Debugging;
using Quatabex.Utility;
using Quatabex.Core.YarnCommands;
using UnityEngine;
using Yarn.Unity;
using Object = UnityEngine.Object;

namespace Quatabex.Core
{
    public class NPCDialogue : MonoBehaviour
    {
        [ExposedScriptableObject]
        [SerializeField] private DialogueSettings dialogueSettings;
        [Header("References")]
        [SerializeField] NPC npc;
        [Header("Debug")]
        [SerializeField] bool enableLogs;

        private DialogueOptionSelector _dialogueOptionSelector;
        private DialogueOptionSelector _greetingOptionSelector;
        private bool _isTalking;
        
        /// <summary>
        /// Shared by all instances; set when a greeting or main dialogue starts and cleared by its
        /// completion listener. The menu program doesn't touch it.
        /// </summary>
        private static bool _isAnyDialogueRunning;
        /// <summary>
        /// Starts as an empty delegate so Invoke never sees null. Each instance adds ForceReroll in
        /// Awake and removes it in OnDestroy.
        /// </summary>
        private static Action OnAnyRerollRequested = () => { };

        [SerializeField] private float rerollDelay = 1;
        private Timer _rerollTimer;
        private bool _isMenuDialogueRequested;
        /// <summary>
        /// Day of the last daily reroll; the initial -1 matches no real day count, so Start rerolls
        /// unless this already holds today's count.
        /// </summary>
        public int dialogueDayCount = -1;
        public static bool IsAnyDialogueRunning => _isAnyDialogueRunning;
        public NPC NPC => npc;
        public DialogueOptionSelector DialogueOptionSelector => _dialogueOptionSelector;

        public bool IsTalking => _isTalking;
        
        private void Awake()
        {
            //The DateTime trick is here to force a new instance of Random for each npc, otherwise they end up
            //having the same seed (thus being deterministic) which sucks lol
            System.Random random = new System.Random((int)DateTime.Now.Ticks ^ gameObject.GetInstanceID());
            _greetingOptionSelector = new DialogueOptionSelector(dialogueSettings.greetingsOptions, random);
            _dialogueOptionSelector = new DialogueOptionSelector(dialogueSettings.dialogueOptions, random);
            _rerollTimer = new Timer(rerollDelay);

            OnAnyRerollRequested += ForceReroll;
        }

        private void OnDestroy()
        {
            OnAnyRerollRequested -= ForceReroll;
        }

        /// <summary>
        /// Lifts the non-fallback restriction set after an earlier conversation before picking
        /// again.
        /// </summary>
        private void ForceReroll()
        {
            _dialogueOptionSelector.SetForbidNonFallback(false);
            _dialogueOptionSelector.SelectDialogueOption();
        }

        private void Start()
        {
            int dayCount = ClockManager.Instance.dayCount;
            if (dialogueDayCount != dayCount)
            {
                dialogueDayCount = dayCount;
                ForceReroll();
            }
            // After the day check, an option already held is kept and only logged; otherwise one
            // is picked now.
            if (!_dialogueOptionSelector.HasDialogueOption)
            {
                if(enableLogs) Debug.Log($"[{npc.NpcSettings.npcName}] Dialogue Option not loaded from save file.");
                _dialogueOptionSelector.SelectDialogueOption();
                return;
            }
            if(enableLogs) Debug.Log($"[{npc.NpcSettings.npcName}] Dialogue Option Loaded From Save File: {_dialogueOptionSelector.SelectedOption.yarnProgram.name}");
        }

        public void PlayGreeting()
        {
            // A new greeting is picked on every call, and unlike the main path InDialogue isn't
            // set.
            _greetingOptionSelector.SelectDialogueOption();
            if (_greetingOptionSelector.HasDialogueOption)
            {
                var dialogueRunner = DialogueUtils.StartDialogue(_greetingOptionSelector.SelectedOption.yarnProgram,
                    "Start", 
                    npc, 
                    _greetingOptionSelector.SelectedOption.dialogueType);
                
                if (!dialogueRunner) return;
                
                _isTalking = true;
                _isAnyDialogueRunning = true;
                dialogueRunner.onDialogueComplete.AddListener((() =>
                {
                    _isTalking = false;
                    _isAnyDialogueRunning = false;
                }));
            }
        }

        void Update()
        {
            // A held option can become invalid, so it is checked each frame and replaced once it
            // fails.
            if (_dialogueOptionSelector.HasDialogueOption && !_dialogueOptionSelector.SelectedOption.IsValid())
            {
                Debug.Log($"Option \"{_dialogueOptionSelector.SelectedOption.yarnProgram.name}\" is not valid anymore, reroll.");
                _dialogueOptionSelector.SelectDialogueOption();
            }
            // Every rerollDelay seconds the selector may swap in a better option; the timer is
            // reset and then ticked below.
            if (_rerollTimer.HasElapsed())
            {
                if(_dialogueOptionSelector.SelectABetterOption()) 
                    if (enableLogs) Debug.Log($"[{npc.NpcSettings.npcName}]: Selected a better option.");
                _rerollTimer.Reset();
            }

            // Started from Update rather than inside a completion listener, so the menu begins on
            // a later frame than the callbacks that request it.
            if (_isMenuDialogueRequested)
            {
                _isMenuDialogueRequested = false;
                StartMenuProgram();
            }
            
            _rerollTimer.Tick(Time.deltaTime);
        }

        public static void RerollAllDialogues()
        {
            OnAnyRerollRequested.Invoke();
        }
        /// <summary>
        /// Always runs as Blocking. InDialogue is cleared if the program is missing, if the start
        /// is refused or when the menu completes; completion also re-enables interaction next
        /// frame.
        /// </summary>
        private void StartMenuProgram()
        {
            if (!dialogueSettings)
            {
                Debug.LogError("DialogueSettings not set");
                return;
            }
            if (dialogueSettings.menuProgram)
            {
                var runner = DialogueUtils.StartDialogue(
                    dialogueSettings.menuProgram,
                    "Start", 
                    npc, 
                    DialogueType.Blocking);
                if (!runner)
                {
                    npc.InDialogue = false;
                    return;
                }
                runner.onDialogueComplete.AddListener((() =>
                {
                    npc.InDialogue = false;
                    InteractionSystem.Instance.SetCanInteractNextFrame();
                }));
            }
            else
            {
                Debug.LogWarning("Menu Program Not Set");
                npc.InDialogue = false;
            }
        }
        
        /// <summary>
        /// True only if the runner accepted the dialogue. With no option held it requests the menu
        /// and returns false.
        /// </summary>
        public bool TryStartSelectedDialogueOption()
        {
            if (!_dialogueOptionSelector.HasDialogueOption)
            {
                Debug.LogWarning("The Dialogue Selector has no selected Option. Skipping to the menu.");
                _isMenuDialogueRequested = true;
                return false;
            }

            // Captured so the listener sees the option that was played, even after the selector
            // picks another.
            DialogueOption currentOption = _dialogueOptionSelector.SelectedOption;

            if (currentOption.yarnProgram == null)
            {
                Debug.LogError("The Selected Dialogue Option's Yarn Program is null");
                return false;
            }
            var dialogueRunner = DialogueUtils.StartDialogue(
                currentOption.yarnProgram,
                "Start", 
                npc,
                currentOption.dialogueType);
            
            if (dialogueRunner)
            {
                npc.InDialogue = true;
                _isTalking = true;
                _isAnyDialogueRunning = true;
                dialogueRunner.onDialogueComplete.AddListener(() =>
                {
                    _isTalking = false;
                    _isAnyDialogueRunning = false;
                    // After a fallback option, or one disallowing further non-fallback options,
                    // the next pick excludes non-fallback options until ForceReroll lifts this.
                    _dialogueOptionSelector.SetForbidNonFallback(currentOption.IsFallback || !currentOption.allowFurtherNonFallback);
                    _dialogueOptionSelector.SelectDialogueOption();
                    
                    // A missing condition set counts as true, so the menu follows unless a
                    // configured condition evaluates false.
                    if (dialogueSettings.menuConditionSet == null || dialogueSettings.menuConditionSet.Evaluate())
                    {
                        _isMenuDialogueRequested = true;
                    }
                    else
                    {
                        npc.InDialogue = false;
                    }
                });
                return true;
            }
            return false;
        }
    }
}
