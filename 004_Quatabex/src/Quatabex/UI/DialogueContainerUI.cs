/*
 * Mirrors the events of the parent YarnToQuatabexDialogueUI into a dialogue box. Awake subscribes
 * one handler per event and OnDestroy removes the same set. OnLineUpdate stores the whole line in
 * _fullText, and each visible-character update redraws a prefix of it through RichTextSubString. A
 * chosen option is typed instead by a local coroutine using the same helper. LateUpdate moves the
 * box each frame to the follow target or the fixed point, plus an offset, while the inner flag
 * routes speaker and line text to the cutscene fields when those fields are set.
 */
using System.Collections;
using Quatabex.Core;
using Quatabex.Utility;
using RichTextSubstringHelper;
using TMPro;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>
    /// The dialogue box: shows the speaker and the line as it is typed, follows the speaker (or stays at a
    /// point), shows the chosen option as the player's line, and for cutscenes writes into the inner
    /// (cutscene) box. It listens to the YarnToQuatabexDialogueUI it sits under.
    /// </summary>
    [DefaultExecutionOrder(-1)]
    public class DialogueContainerUI : SingletonFindableMonobehavior<DialogueContainerUI>
    {
        [Header("References")]
        [SerializeField] private RectTransform containerRect;
        [SerializeField] private TextMeshProUGUI speakerNameTmp;
        [SerializeField] private TextMeshProUGUI lineTmp;
        [SerializeField] private GameObject continueIndicator;

        [Header("Cutscene (inner) dialogue")]
        [SerializeField] private GameObject innerDialogueRoot;
        [SerializeField] private TextMeshProUGUI innerSpeakerNameTmp;
        [SerializeField] private TextMeshProUGUI innerLineTmp;

        [Header("Settings")]
        [SerializeField] private string playerSpeakerName = "Player";
        [SerializeField] private float optionCharacterDelay = 0.02f;

        [Header("State")]
        public bool blockedByMarker;
        /// <summary>
        /// True only while a chosen option is shown; line start and CleanDialogue reset it.
        /// </summary>
        public bool isOptionLine;

        /// <summary>
        /// Nearest YarnToQuatabexDialogueUI up the hierarchy, found in Awake even when inactive.
        /// When none is found, nothing is subscribed and the box only reacts to direct calls.
        /// </summary>
        private YarnToQuatabexDialogueUI _dialogueUI;
        private DialogueType _dialogueType;
        /// <summary>
        /// Starts true so an idle box counts as finished. It goes false at line start or option
        /// selection, and true again at finish, at typing end or in CleanDialogue.
        /// </summary>
        private bool _isLineFinishedDisplaying = true;
        private bool _useInnerDialogue;
        /// <summary>
        /// Every partial render is cut from this, so it must hold the line before visible-character
        /// updates arrive.
        /// </summary>
        private string _fullText = string.Empty;
        private Transform _followTarget;
        /// <summary>
        /// _position is used only when _followTarget is null or destroyed; _offset is added in both
        /// cases.
        /// </summary>
        private Vector2 _position;
        private Vector2 _offset;
        /// <summary>
        /// Kept so that a new line, a new option or a cleanup can stop the typing before it writes
        /// over the box.
        /// </summary>
        private Coroutine _optionTypingRoutine;

        public DialogueType DialogueType => _dialogueType;
        public bool IsLineFinishedDisplaying => _isLineFinishedDisplaying;
        /// <summary>
        /// False when no BelongingUnlockUI instance exists.
        /// </summary>
        public bool unlockIsOpen => BelongingUnlockUI.Instance != null && BelongingUnlockUI.Instance.unlocking;

        /// <summary>
        /// Both fall back to the outer fields when the inner box is off or its field is unassigned.
        /// </summary>
        private TextMeshProUGUI SpeakerTmp => _useInnerDialogue && innerSpeakerNameTmp ? innerSpeakerNameTmp : speakerNameTmp;
        private TextMeshProUGUI LineTmp => _useInnerDialogue && innerLineTmp ? innerLineTmp : lineTmp;

        protected override void Awake()
        {
            base.Awake();
            // For a non-UI transform the cast yields null, and UpdatePosition then does nothing.
            if (!containerRect) containerRect = transform as RectTransform;
            _dialogueUI = GetComponentInParent<YarnToQuatabexDialogueUI>(true);
            if (_dialogueUI == null) return;

            // The ?. skips any event the dialogue UI leaves null.
            _dialogueUI.onDialogueStart?.AddListener(OnDialogueStart);
            _dialogueUI.onDialogueEnd?.AddListener(OnDialogueEnd);
            _dialogueUI.onLineStart?.AddListener(OnLineStart);
            _dialogueUI.onSpeakerSelected?.AddListener(OnSpeakerSelected);
            _dialogueUI.onLineUpdate?.AddListener(OnLineUpdate);
            _dialogueUI.onMaxVisibleCharactersUpdate?.AddListener(OnMaxVisibleCharactersUpdate);
            _dialogueUI.onLineFinishDisplaying?.AddListener(OnLineFinishDisplaying);
            _dialogueUI.onLineEnd?.AddListener(OnLineEnd);
            _dialogueUI.onOptionTextSelected?.AddListener(OnOptionTextSelected);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Mirrors Awake: without a parent dialogue UI nothing was subscribed.
            if (_dialogueUI == null) return;

            _dialogueUI.onDialogueStart?.RemoveListener(OnDialogueStart);
            _dialogueUI.onDialogueEnd?.RemoveListener(OnDialogueEnd);
            _dialogueUI.onLineStart?.RemoveListener(OnLineStart);
            _dialogueUI.onSpeakerSelected?.RemoveListener(OnSpeakerSelected);
            _dialogueUI.onLineUpdate?.RemoveListener(OnLineUpdate);
            _dialogueUI.onMaxVisibleCharactersUpdate?.RemoveListener(OnMaxVisibleCharactersUpdate);
            _dialogueUI.onLineFinishDisplaying?.RemoveListener(OnLineFinishDisplaying);
            _dialogueUI.onLineEnd?.RemoveListener(OnLineEnd);
            _dialogueUI.onOptionTextSelected?.RemoveListener(OnOptionTextSelected);
        }

        private void LateUpdate()
        {
            // Running in LateUpdate places the box where the target ended up after this frame's
            // Update movement.
            UpdatePosition();
        }

        /// <summary>Empties the box and leaves the cutscene box.</summary>
        public void CleanDialogue()
        {
            StopOptionTyping();
            _fullText = string.Empty;
            _isLineFinishedDisplaying = true;
            isOptionLine = false;
            // All four fields are cleared, not only the active pair, so no stale text stays in the
            // box that is not in use.
            SetText(speakerNameTmp, string.Empty);
            SetText(lineTmp, string.Empty);
            SetText(innerSpeakerNameTmp, string.Empty);
            SetText(innerLineTmp, string.Empty);
            if (innerDialogueRoot) innerDialogueRoot.SetActive(false);
            _useInnerDialogue = false;
            SetContinueIndicator(false);
        }

        /// <summary>Switches the lines to the cutscene box, which starts out inactive.</summary>
        public void GenerateInnerDialogue()
        {
            // CleanDialogue sets _useInnerDialogue to false, so it has to run before the flag is
            // set here.
            CleanDialogue();
            if (innerDialogueRoot) innerDialogueRoot.SetActive(true);
            _useInnerDialogue = true;
        }

        /// <summary>Follows target (plus offset) when given, else stays at position (plus offset).</summary>
        public void SetCurrentContainerPosition(Transform target, Vector2 position, Vector2 offset)
        {
            _followTarget = target;
            _position = position;
            _offset = offset;
            UpdatePosition();
        }

        private void UpdatePosition()
        {
            if (!containerRect) return;
            // A destroyed target tests false through Unity's bool operator, so the box falls back
            // to _position. Example: a target at (3, 2) with offset (0, 1.5) puts the box at (3,
            // 3.5) and keeps its own z.
            Vector2 anchor = _followTarget ? (Vector2)_followTarget.position : _position;
            Vector2 world = anchor + _offset;
            containerRect.position = new Vector3(world.x, world.y, containerRect.position.z);
        }

        public void OnDialogueStart(DialogueType dialogueType)
        {
            _dialogueType = dialogueType;
        }

        public void OnDialogueEnd()
        {
            CleanDialogue();
            // The follow target is cleared only here; CleanDialogue on its own keeps following.
            _followTarget = null;
        }

        public void OnLineStart(bool appendToPreviousLine)
        {
            StopOptionTyping();
            isOptionLine = false;
            _isLineFinishedDisplaying = false;
            SetContinueIndicator(false);
            // When appending, the previous text stays in _fullText and on screen until the next
            // update replaces it.
            if (!appendToPreviousLine)
            {
                _fullText = string.Empty;
                SetText(LineTmp, string.Empty);
            }
        }

        public void OnSpeakerSelected(string speaker)
        {
            SetText(SpeakerTmp, DisplayName(speaker));
        }

        public void OnLineUpdate(string text)
        {
            // Null becomes empty so the substring and finish steps always have a string.
            _fullText = text ?? string.Empty;
        }

        public void OnMaxVisibleCharactersUpdate(int visibleCharacters)
        {
            // Each update redraws from _fullText instead of appending, so the count may rise or
            // fall freely.
            SetText(LineTmp, _fullText.RichTextSubString(visibleCharacters));
        }

        public void OnLineFinishDisplaying()
        {
            _isLineFinishedDisplaying = true;
            // Writes the whole text in case the last visible-character update stopped short of the
            // end.
            SetText(LineTmp, _fullText);
            // The indicator shows only for system lines and for cutscene lines not held by a
            // marker.
            SetContinueIndicator(WaitsForInput());
        }

        public void OnLineEnd(bool continuesOnNextLine)
        {
            SetContinueIndicator(false);
        }

        /// <summary>The chosen option is typed out as the player's line.</summary>
        public void OnOptionTextSelected(string optionText)
        {
            StopOptionTyping();
            isOptionLine = true;
            _isLineFinishedDisplaying = false;
            _fullText = optionText ?? string.Empty;
            SetText(SpeakerTmp, DisplayName(playerSpeakerName));
            SetText(LineTmp, string.Empty);
            // A coroutine cannot start on an inactive object, so when disabled the option is shown
            // whole and marked finished at once.
            if (isActiveAndEnabled)
            {
                _optionTypingRoutine = StartCoroutine(TypeOptionLine());
            }
            else
            {
                SetText(LineTmp, _fullText);
                _isLineFinishedDisplaying = true;
            }
        }

        private IEnumerator TypeOptionLine()
        {
            // Each Consume grows the visible part by one step. The wait uses real time, so a zero
            // timeScale does not stall typing.
            var maker = new RichTextSubStringMaker(_fullText);
            while (maker.IsConsumable())
            {
                maker.Consume();
                SetText(LineTmp, maker.GetRichText());
                // With a zero or negative delay the loop never yields, and the whole option
                // appears in the same frame.
                if (optionCharacterDelay > 0f) yield return new WaitForSecondsRealtime(optionCharacterDelay);
            }
            // The final write ensures the full text, markup included, is on screen when typing
            // ends.
            SetText(LineTmp, _fullText);
            _isLineFinishedDisplaying = true;
            _optionTypingRoutine = null;
        }

        private void StopOptionTyping()
        {
            // Clearing the handle lets the next call start fresh without stopping a finished
            // routine.
            if (_optionTypingRoutine == null) return;
            StopCoroutine(_optionTypingRoutine);
            _optionTypingRoutine = null;
        }

        // The same rule as the dialogue UI: system lines, and cutscene lines not held by a marker, wait for the player.
        private bool WaitsForInput()
        {
            return _dialogueType == DialogueType.System || (_dialogueType == DialogueType.Cutscene && !blockedByMarker);
        }

        private void SetContinueIndicator(bool visible)
        {
            if (continueIndicator) continueIndicator.SetActive(visible);
        }

        private static string DisplayName(string speaker)
        {
            // A null or empty speaker gives an empty name. The NPC's localized name is used only
            // when that NPC is in the scene and the name is non-empty; otherwise the raw speaker
            // string is shown.
            if (string.IsNullOrEmpty(speaker)) return string.Empty;
            if (NPC.IsNPCInTheScene(speaker))
            {
                var settings = NPC.GetNPCByName(speaker).NpcSettings;
                if (settings && !string.IsNullOrEmpty(settings.NpcNameLocalized)) return settings.NpcNameLocalized;
            }
            return speaker;
        }

        private static void SetText(TMP_Text tmp, string text)
        {
            // Unassigned text fields are skipped, so the inner fields may be left empty.
            if (tmp) tmp.text = text;
        }
    }
}
