/*
 * Shows a press-this-button prompt that bobs up and down and completes when a chosen input action
 * fires. Starting plays a pop-up sound and, if another tutorial named in closeOther is still
 * running, first completes that one and retries after a second. Each frame it shows either the
 * keyboard or the gamepad visual depending on the current device type. Completing plays a sound
 * and either hides the keyboard key or runs a squash, grow and shrink tween on the gamepad visual
 * before hiding it.
 */
using DG.Tweening;
using FMODUnity;
using ScriptableObjectArchitecture;
using Quatabex.Utility;
using System.Collections;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Quatabex.Core
{
    public class SingleKeyPressTutorial : Tutorial
    {
        [SerializeField] private TutorialKey PCKey;
        [SerializeField] private GameObject PCGO;
        [SerializeField] private GameObject GamepadGO;

        /// <summary>
        /// Fraction added to and removed from unit scale in the completion tween; 0.25 gives 0.75
        /// then 1.25.
        /// </summary>
        [SerializeField] private float scaleAmount = .25f;
        [SerializeField] private float pressTime = .125f;
        [SerializeField] private Ease easeIn = Ease.InSine;
        [SerializeField] private Ease easeOut = Ease.InSine;

        /// <summary>
        /// Created in Awake so it exists before OnEnable subscribes to it.
        /// </summary>
        private PlayerInputActions _inputActions;

        [SerializeField] private InputActionReference inputAction;

        /// <summary>
        /// Local y captured at start; the bobbing moves between startY + 0.125 and startY - 0.125.
        /// </summary>
        private float startY;
        [SerializeField] private Ease easeType;
        [SerializeField] private float moveDuration;

        [SerializeField] private Tutorial closeOther;

        [Header("FMOD")]
        [SerializeField] private EventReference popUpSound;
        [SerializeField] private EventReference allCompletedSound;

        private void Awake()
        {
            _inputActions = new PlayerInputActions();
        }

        /// <summary>
        /// Has no already-started guard, so each call replays the sound and starts another bob
        /// tween chain.
        /// </summary>
        public override void StartTutorial()
        {
            isStarted = true;

            if (closeOther != null)
            {
                // After the other tutorial is completed, the delayed retry finds it no longer
                // running and takes the normal path below.
                if (closeOther.isStarted && !closeOther.isCompleted)
                {
                    closeOther.CompleteTutorial();
                    StartCoroutine(DelayedStartTutorial());
                    return;
                }
            }

            RuntimeManager.PlayOneShot(popUpSound);
            PCKey.EnableKey(false);
            startY = transform.localPosition.y;
            MoveSpriteUp();
        }

        private IEnumerator DelayedStartTutorial()
        {
            // One second gives the closed tutorial time before this prompt appears.
            yield return new WaitForSeconds(1.0f);
            StartTutorial();
        }

        private void OnEnable()
        {
            _inputActions.Enable();

            if (inputAction != null)
            {
                inputAction.action.Enable();
                // Looks the action up by the reference asset's name in a separate
                // PlayerInputActions instance and subscribes there; OnDisable removes the same
                // handler.
                _inputActions.FindAction(inputAction.name).performed += OnActionPerformed;
            }
        }

        private void OnDisable()
        {
            _inputActions.Disable();

            if (inputAction != null)
            {
                _inputActions.FindAction(inputAction.name).performed -= OnActionPerformed;
                inputAction.action.Disable();
            }
        }

        private void Update()
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            // Device type PC with no keyboard falls through to the gamepad visual.
            if (SingletonFindableMonobehavior<GamepadManager>.Instance.CurType == GamepadManager.GamepadType.PC)
            {
                var keyboard = Keyboard.current;
                if (keyboard != null)
                {
                    if (!PCGO.activeSelf)
                    {
                        GamepadGO.SetActive(false);
                        PCGO.SetActive(true);
                    }
                }
                else
                {
                    if (!GamepadGO.activeSelf)
                    {
                        PCGO.SetActive(false);
                        GamepadGO.SetActive(true);
                    }
                }
            }
            else
            {
                if (!GamepadGO.activeSelf)
                {
                    PCGO.SetActive(false);
                    GamepadGO.SetActive(true);
                }
            }
        }

        private void OnActionPerformed(InputAction.CallbackContext context)
        {
            if (!isStarted || isCompleted)
            {
                return;
            }

            // Compared in lower case, so a tutorial with id open_pda is never completed by this
            // action and must be completed elsewhere.
            if (StringId.ToLower() == "open_pda")
                return;

            CompleteTutorial();
        }

        /// <summary>
        /// No started or completed guard: a second call invokes the event and plays the sound
        /// again.
        /// </summary>
        public override void CompleteTutorial()
        {
            isCompleted = true;
            tutorialCompleted.Invoke();

            RuntimeManager.PlayOneShot(allCompletedSound);
            if (SingletonFindableMonobehavior<GamepadManager>.Instance.CurType == GamepadManager.GamepadType.PC)
            {
                PCKey.DisableKey();
                GamepadGO.SetActive(false);
                return;
            }
            // Three chained tweens: shrink over pressTime, grow over pressTime, then collapse to
            // zero over twice pressTime; with pressTime 0.125 the gamepad visual disappears after
            // 0.5 seconds.
            GamepadGO.transform.DOScale(new Vector3(1.0f - scaleAmount, 1.0f - scaleAmount, 1.0f), pressTime).SetEase(easeIn).OnComplete(() =>
            {
                GamepadGO.transform.DOScale(new Vector3(1.0f + scaleAmount, 1.0f + scaleAmount, 1.0f), pressTime).SetEase(easeOut).OnComplete(() =>
                {
                    GamepadGO.transform.DOScale(new Vector3(0.0f, 0.0f, 1.0f), pressTime * 2).SetEase(easeIn).OnComplete(() =>
                    {
                        GamepadGO.SetActive(false);
                    });
                });
            });
        }

        /// <summary>
        /// MoveSpriteUp and MoveSpriteDown start each other on completion, so the bob loops for as
        /// long as this object's tweens run.
        /// </summary>
        private void MoveSpriteUp()
        {
            transform.DOLocalMoveY(startY + .125f, moveDuration).SetEase(easeType).OnComplete(() =>
            {
                MoveSpriteDown();
            });
        }

        private void MoveSpriteDown()
        {
            transform.DOLocalMoveY(startY - .125f, moveDuration).SetEase(easeType).OnComplete(() =>
            {
                MoveSpriteUp();
            });
        }
    }
}
