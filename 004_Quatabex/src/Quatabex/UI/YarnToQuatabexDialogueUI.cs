/*
 * Serves as the Yarn dialogue UI, typing each line out one rich-text token at a time in coroutines
 * and reporting progress through UnityEvents that other components display. Lines can end in "@!"
 * to continue without waiting for input, or in "@+" to continue and have the next line appended to
 * this one; the carried text and token count are kept between calls. MarkLineComplete sets a
 * shared flag: during typing it shows the whole line, and afterwards it ends the wait. Options are
 * bound to ClickButtons, and SelectOption hands the chosen id back to Yarn only after the
 * container reports that the line has finished displaying.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using FMODUnity;
using RichTextSubstringHelper;
using Quatabex.Core;
using Quatabex.Debugging;
using Quatabex.Utility;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Yarn;
using Yarn.Unity;

namespace Quatabex.UI
{
    public class YarnToQuatabexDialogueUI : DialogueUIBehaviour
    {
        private const string FmodPitchParam = "Pitch";
        /// <summary>
        /// The name of the FMOD parameter that receives the speaking NPC's voice as an int on each
        /// scroll sound.
        /// </summary>
        private const string FmodNPCNameParam = "NPCName";

        [Header("Settings")]
        public DialogueType dialogueType;

        [Header("Audio")]
        public StudioEventEmitter textScrollEventEmitter;
        
        [Header("References")]
        public GameObject dialogueContainer;
        /// <summary>
        /// Fetched from dialogueContainer in Start and used to read blockedByMarker,
        /// IsLineFinishedDisplaying, DialogueType and isOptionLine.
        /// </summary>
        private DialogueContainerUI _dialogueContainerUI;
        public GameObject raycastBlockerPanel;
        /// <summary>
        /// Button i shows the Yarn option at position i, so at least as many buttons as options are
        /// needed.
        /// </summary>
        public List<ClickButton> optionButtons;

        [FormerlySerializedAs("textSpeed"), Tooltip("How quickly to show the text, in seconds per character")]
        public float baseTextDelay = 0.025f;
        /// <summary>
        /// Added after a token whose last visible character is in punctuationCharacters, scaled by
        /// the same two multipliers.
        /// </summary>
        public float punctuationExtraDelay = 0.05f;
        public float textSpeedMultiplier = 1.0f;
        public char[] punctuationCharacters = { '.', ':', ';', '?', '!' };

        /// <summary>
        /// The wait before a line ends by itself when it does not block on input.
        /// </summary>
        public float nonBlockingNewLineDelay = 3.0f;
        /// <summary>
        /// The scroll sound plays when tokenCount is a multiple of this value, so 2 means every
        /// second token; it must be greater than zero because it is used as a modulus.
        /// </summary>
        public int skipAudioEveryNTicks = 2;

        public enum NPCVoice : int
        {
            /// <summary>
            /// The values run in declaration order from 0, Barbera, to 14, Ted.
            /// </summary>
            Barbera = 0,
            Beatrice,
            Chester,
            Cornelius,
            Derek,
            Elmer,
            Fisher,
            Grace,
            Guy,
            Harriet,
            Hilda,
            Karl,
            Solruna,
            Tammy,
            Ted
        }
        
        /// <summary>
        /// Matches a whole tag from "&lt;" to "&gt;", where quoted attribute values may contain
        /// "&gt;"; the typing loop strips such tags before it checks for punctuation.
        /// </summary>
        private static string excludeTagsRegex = "<(\"[^\"]*?\"|'[^']*?'|[^'\">])*>";
        
        private bool _userRequestedNextLine;
        private Action<int> _currentOptionSelectionHandler;
        private bool _waitingForOptionSelection;

        public UnityEvent<DialogueType> onDialogueStart;
        public UnityEvent onDialogueEnd;
        public UnityEvent<bool> onLineStart;
        public DialogueRunner.StringUnityEvent onSpeakerSelected;
        public UnityEvent onLineFinishDisplaying;
        public DialogueRunner.StringUnityEvent onLineUpdate;
        public UnityEvent<int> onMaxVisibleCharactersUpdate;
        public UnityEvent<bool> onLineEnd;
        public UnityEvent onOptionsStart;
        public UnityEvent onOptionsEnd;
        public DialogueRunner.StringUnityEvent onOptionTextSelected;
        public DialogueRunner.StringUnityEvent onCommand;
        
        /// <summary>
        /// Set when a line ends in "@+": the next line is appended to _previousText, and its typing
        /// resumes after _previousTokenCount tokens.
        /// </summary>
        private bool _appendToPreviousLine;
        private string _previousText;
        private int _previousTokenCount;

        /// <summary>
        /// Counts the lines run in debug builds so the number can be shown on screen.
        /// </summary>
        public static int debugLineNumber = 0;
        
        /// <summary>
        /// Either reference may be unassigned; a null one is skipped.
        /// </summary>
        private void SetDialogueUIActiveState(bool isActive)
        {
            if (dialogueContainer != null)
            {
                dialogueContainer.SetActive(isActive);
            }
            
            if (raycastBlockerPanel != null)
            {
                raycastBlockerPanel.SetActive(isActive);
            }
        }
        
        internal void Awake()
        {
            // Start by hiding the container, line and option buttons
            SetDialogueUIActiveState(false);

            // Hide all the buttons
            
            foreach (var b in optionButtons)
            {
                b.gameObject.SetActive(false);
                b.Disable();
            }
        }

        private void Start()
        {
            // dialogueContainer must carry a DialogueContainerUI, because the line and option
            // coroutines read it.
            _dialogueContainerUI = dialogueContainer.GetComponent<DialogueContainerUI>();
        }

        /// <summary>
        /// PauseExecution makes Yarn wait until DoRunLine calls onLineComplete at its end.
        /// </summary>
        public override Yarn.Dialogue.HandlerExecutionType RunLine(Yarn.Line line, ILineLocalisationProvider localisationProvider, Action onLineComplete)
        {
            StartCoroutine(DoRunLine(line, localisationProvider, onLineComplete));

            return Yarn.Dialogue.HandlerExecutionType.PauseExecution;
        }

        private IEnumerator DoRunLine(Yarn.Line line, ILineLocalisationProvider localisationProvider, Action onComplete)
        {
            // Wait while there's an unlocking belonging happening
            while (BelongingUnlockUI.Instance.unlocking)
                yield return null;

            // Show the text
            onLineStart?.Invoke(_appendToPreviousLine);

            // Only debug builds number lines on screen; DialogueComplete hides the number again.
            if (Debug.isDebugBuild)
            {
                debugLineNumber++;
                
                SingletonFindableMonobehavior<DebugYarnLineNumberShower>.Instance.ShowLine(debugLineNumber.ToString());
            }
            
            // Reset to false so that MarkLineComplete can set it to true when called
            _userRequestedNextLine = false;

            // fastForwardContinue comes from "@+", and isNextLineContinue from either "@!" or
            // "@+".
            var fastForwardContinue = false;
            var isNextLineContinue = false;
            
            var text = localisationProvider.GetLocalisedTextForLine(line);

            if (text != null)
            {
                // One zero-width space (U+200B) is appended for each "<sprite" occurrence; "a
                // <sprite=1> b <sprite=2>" gets two.
                var spriteOccurences = 0;
                var offset = 0;
                var target = "<sprite";

                while ((offset = text.IndexOf(target, offset)) != -1)
                {
                    spriteOccurences++;
                    offset += target.Length;
                }
                text += new string('\u200B', spriteOccurences);
            }
            
            // Hide the speaker name, if there is one
            string lineSpeaker = null;
            
            if (text is null)
            {
                // Without localised text, the line ID is shown and the speaker stays null.
                Debug.LogWarning($"Line {line.ID} doesn't have any localised text.");
                text = line.ID;
            }
            else
            {
                // The split happens at the first colon only: "Ted: Hi: there" gives speaker "Ted"
                // and content " Hi: there", which becomes "Hi: there" below. Text with no colon
                // has no speaker.
                var splitLine = text.Split(new[] { ':' }, 2);
                lineSpeaker = splitLine.Length > 1 ? splitLine[0] : null;
                var lineContent = splitLine[^1];
                
                if (CutsceneManager.Instance != null)
                {
                    CutsceneManager.Instance.currentSpeaker = lineSpeaker;
                }

                if (splitLine.Length > 1 && !lineContent.StartsWith(" "))
                {
                    Debug.LogError("Missing a whitespace between the colon and the content of the line.");
                }
                
                // When a speaker is present, the first character after the colon, the expected
                // space, is removed.
                text = splitLine.Length > 1 && lineContent.Length > 0 ? lineContent[1..] : lineContent;
            }

            // After typing, "@!" pre-sets the next-line flag, so a blocking line does not wait for
            // input.
            if (text.EndsWith("@!"))
            {
                text = text[..^2];
                isNextLineContinue = true;
            }

            // "@+" also suppresses onLineFinishDisplaying and carries this text into the next
            // line.
            if (text.EndsWith("@+"))
            {
                text = text[..^2];
                isNextLineContinue = true;
                fastForwardContinue = true;
            }
            
            if (!_appendToPreviousLine)
            {
                // The speaker event is raised only for fresh lines, so an appended continuation
                // keeps the current speaker.
                onSpeakerSelected?.Invoke(lineSpeaker);
            }

            NPCSettings npcSettings = null;
            // This local value shadows the field of the same name; the delay formulas multiply the
            // two.
            var textSpeedMultiplier = 1.0f;
            
            if (NPC.IsNPCInTheScene(lineSpeaker))
            {
                npcSettings = NPC.GetNPCByName(lineSpeaker).NpcSettings;
                textSpeedMultiplier = npcSettings.textSpeedMultiplier;
            }
            else
            {
                // The warning is also logged when the line has no speaker at all.
                Debug.LogWarning($"Could not find NPC named \"{lineSpeaker}\".");
            }

            var perCharacterDelay = baseTextDelay / (this.textSpeedMultiplier * textSpeedMultiplier);
            
            var tokenCount = 0;
            
            // Continuation text is prefixed with the carried text, and counting resumes from the
            // carried token total.
            if (_appendToPreviousLine)
            {
                tokenCount += _previousTokenCount;
                text = _previousText + text;
            }
            
            // Listeners get the full text, and its visibility is then limited through
            // onMaxVisibleCharactersUpdate.
            onLineUpdate?.Invoke(text);

            // Show the first character
            onMaxVisibleCharactersUpdate?.Invoke(0);

            // A delay of zero or less shows the whole line at once in the else branch.
            if (perCharacterDelay > 0)
            {
                var richTextStringMaker = new RichTextSubstringHelper.RichTextSubStringMaker(text);

                // The tokens already shown by the previous line are consumed without events, so
                // only the new part types out. After 12 carried tokens, the first reported count
                // is 13.
                for (var i = 0; i < _previousTokenCount; i++)
                {
                    richTextStringMaker.Consume();
                }
                    
                while (richTextStringMaker.IsConsumable())
                {
                    richTextStringMaker.Consume();
                    // Each Consume step advances one token, and the running count is reported as
                    // the visible amount.
                    onMaxVisibleCharactersUpdate?.Invoke(++tokenCount);

                    // Play text scroll audio every skipAudioEveryNTicks actual visible ticks
                    if (tokenCount % skipAudioEveryNTicks == 0)
                    {
                        // Play starts first, and the voice parameter is set on the playing
                        // instance when the speaker has NPC settings.
                        textScrollEventEmitter.Play();
                        
                        if (npcSettings)
                        {
                            textScrollEventEmitter.SetParameter(FmodNPCNameParam, (int)npcSettings.voice);
                        }
                    }
                    
                    // Prematurely end while loop if user input has been received
                    if (_userRequestedNextLine)
                    {
                        // On a skip, text.Length is passed; it counts tag characters too, so it is
                        // at least the token count and everything is shown. The token count is
                        // then recomputed for a possible carry-over.
                        onMaxVisibleCharactersUpdate?.Invoke(text.Length);
                        tokenCount = CountRichTextTokens(text);
                        break;
                    }

                    yield return new WaitForSeconds(perCharacterDelay);

                    // Extra punctuation pause for all relevant characters of this line
                    var lastVisibleCharacter =
                        Regex.Replace(text.RichTextSubString(tokenCount), excludeTagsRegex, "", RegexOptions.IgnoreCase);
                    // The prefix up to tokenCount has its tags stripped, and its last character is
                    // tested; after "Hi." the '.' adds punctuationExtraDelay / (multipliers)
                    // seconds.
                    if (lastVisibleCharacter.Length > 0 && punctuationCharacters.Contains(lastVisibleCharacter[^1]))
                    {
                        yield return new WaitForSeconds(punctuationExtraDelay / (this.textSpeedMultiplier * textSpeedMultiplier));
                    }
                }
            }
            else
            {
                // The instant path still counts tokens, so "@+" can carry them over.
                tokenCount = CountRichTextTokens(text);
                onMaxVisibleCharactersUpdate?.Invoke(text.Length);
            }

            // This clears any input used to skip the typing so that the same input does not also
            // end the line, unless a continue marker asked to advance anyway.
            _userRequestedNextLine = isNextLineContinue;
            
            // We want to mark the line as finished whenever Unity is done with the text typing
            if (!fastForwardContinue)
            {
                onLineFinishDisplaying?.Invoke();
            }

            // Validate if the system is dialogue or cutscene type and if the cutscene is not blocked by a marker
            while (BelongingUnlockUI.Instance.unlocking)
                yield return null;

            // System lines, and Cutscene lines not blocked by a marker, wait for MarkLineComplete;
            // all others end after nonBlockingNewLineDelay.
            if (dialogueType == DialogueType.System || (dialogueType == DialogueType.Cutscene && !_dialogueContainerUI.blockedByMarker))
            {
                while (!_userRequestedNextLine)
                {
                    yield return null;
                }
            }
            else
            {
                yield return new WaitForSeconds(nonBlockingNewLineDelay);
            }
            
            // Avoid skipping entire lines if the key is held down:
            // Wait until the end of the frame before finishing
            yield return new WaitForEndOfFrame();

            // Store next line state
            _appendToPreviousLine = fastForwardContinue;
            // The carry-over state is kept only for "@+" lines and cleared otherwise.
            _previousText = fastForwardContinue ? text : null;
            _previousTokenCount = fastForwardContinue ? tokenCount : 0;
            
            // Listeners learn whether the next line will append, and then Yarn is resumed.
            onLineEnd?.Invoke(fastForwardContinue);
            onComplete();
        }

        /// <summary>
        /// Counts the Consume steps the helper allows for the whole text, which matches what the
        /// typing loop reports for a fully shown line.
        /// </summary>
        private int CountRichTextTokens(string text)
        {
            var richTextStringMaker = new RichTextSubstringHelper.RichTextSubStringMaker(text);

            var count = 0;

            while (richTextStringMaker.IsConsumable())
            {
                richTextStringMaker.Consume();
                count++;
            }

            return count;
        }

        /// <summary>
        /// Yarn continues only when the handler stored in DoRunOptions is invoked through
        /// WaitThenOnOptionSelectedInvoke.
        /// </summary>
        public override void RunOptions(OptionSet optionSet, ILineLocalisationProvider localisationProvider, Action<int> onOptionSelected)
        {
            StartCoroutine(DoRunOptions(optionSet, localisationProvider, onOptionSelected));
        }

        private IEnumerator DoRunOptions(OptionSet optionsCollection, ILineLocalisationProvider localisationProvider, Action<int> selectOption)
        {
            if (optionsCollection.Options.Length > optionButtons.Count)
            {
                Debug.LogWarning("There are more options to present than there are" +
                                 "buttons to present them in. This will cause problems.");
            }

            var i = 0;
            // Both are set before any button is active, so a click can never find SelectOption
            // closed or the handler missing.
            _waitingForOptionSelection = true;
            _currentOptionSelectionHandler = selectOption;

            foreach (var optionString in optionsCollection.Options)
            {
                optionButtons[i].gameObject.SetActive(true);
                optionButtons[i].Enable();

                var optionText = localisationProvider.GetLocalisedTextForLine(optionString.Line);
                if (optionText is null)
                {
                    Debug.LogWarning($"Option {optionString.Line.ID} doesn't have any localised text");
                    optionText = optionString.Line.ID;
                }

                // Removing old listeners keeps a button from also firing a handler from an earlier
                // option set.
                optionButtons[i].OnClick.RemoveAllListeners();
                // optionString and optionText are fresh in each iteration, so each button captures
                // its own option id and text.
                optionButtons[i].OnClick.AddListener(() => SelectOption(optionString.ID, optionText));
                
                // With Unity UI Text
                var uiText = optionButtons[i].GetComponentInChildren<Text>();

                if (uiText != null)
                {
                    uiText.text = optionText;
                }
                
                // With TextMeshPro
                var tmpText = optionButtons[i].GetComponentInChildren<TMP_Text>();

                if (tmpText != null)
                {
                    tmpText.text = optionText;
                }

                i++;
            }

            onOptionsStart?.Invoke();

            // SelectOption clears this flag, and this coroutine then hides every button.
            while (_waitingForOptionSelection)
            {
                yield return null;
            }

            foreach (var b in optionButtons)
            {
                b.gameObject.SetActive(false);
                b.Disable();
            }

            onOptionsEnd?.Invoke();
        }

        public void MarkLineComplete()
        {
            // This sets the shared flag that DoRunLine reads, both to finish typing early and to
            // end the input wait.
            _userRequestedNextLine = true;
        }

        public void SelectOption(int optionID, string optionText)
        {
            // This guard makes only the first click per option set count.
            if (_waitingForOptionSelection is false)
            {
                // Something's wrong; the player shouldn't be able to click on
                // an option button without an option to select.
                return;
            }

            // We're done with this action; clear the flag so that if the
            // user taps, we don't raise another action.
            _waitingForOptionSelection = false;

            // The chosen text is raised at once, while the id goes back to Yarn only after the
            // delay below.
            onOptionTextSelected?.Invoke(optionText);

            StartCoroutine(WaitThenOnOptionSelectedInvoke(optionID));
        }
        
        private IEnumerator WaitThenOnOptionSelectedInvoke(int optionID)
        {
            // Polled each frame until the container reports that the current line has finished
            // showing.
            while (!_dialogueContainerUI.IsLineFinishedDisplaying)
            {
                yield return null;
            }

            if (_dialogueContainerUI.DialogueType == DialogueType.Cutscene)
            {
                // Cutscenes pause for 1 s, and other dialogue for 0.5 s, before Yarn continues.
                yield return new WaitForSeconds(1f);
            }
            else
            {
                yield return new WaitForSeconds(0.5f);
            }

            _dialogueContainerUI.isOptionLine = false;
            // This calls the selectOption callback saved by DoRunOptions with the chosen option
            // id.
            _currentOptionSelectionHandler?.Invoke(optionID);
        }

        public override Yarn.Dialogue.HandlerExecutionType RunCommand(Command command,
            Action onCommandComplete)
        {
            // Only the command text goes to listeners; onCommandComplete is not called here.
            if (onCommand != null)
                // Pass the text to the event handler, which can display it as
                // it wishes
                onCommand.Invoke(command.Text);

            //we continue calling runcommand even if nothing is tied to the oncommand so we wont strand the dialogue
            return Yarn.Dialogue.HandlerExecutionType.ContinueExecution;
        }

        public override void DialogueStarted()
        {
            // The container and blocker are shown before listeners learn the dialogue type.
            SetDialogueUIActiveState(true);

            onDialogueStart?.Invoke(dialogueType);
        }

        public override void DialogueComplete()
        {
            // Hide the dialogue interface.
            onDialogueEnd?.Invoke();
            // Listeners are told first, and then the container and blocker are hidden.
            SetDialogueUIActiveState(false);
            
            if (Debug.isDebugBuild)
            {
                SingletonFindableMonobehavior<DebugYarnLineNumberShower>.Instance.HideText();
            }
        }
    }
}
