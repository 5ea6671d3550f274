/*
 * Teaches movement: when started, it pops in four direction keys and a bobbing prompt, then reads
 * the Move action every frame. With no gamepad detected, it presses the matching keys and finishes
 * once all four report pressed. With a gamepad detected, it finishes on the first reading of
 * length at least 0.1. CompleteTutorial raises tutorialCompleted, plays the completion sound and
 * animates the visible prompt out. Update does nothing until StartTutorial sets isStarted, which
 * is also when the keys list is built.
 */
using System.Collections.Generic;
using DG.Tweening;
using FMODUnity;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.InputSystem;

namespace Quatabex.Core
{
    public class WalkingTutorial : Tutorial
    {
        [SerializeField]
        private TutorialKey upKey;
        [SerializeField]
        private TutorialKey leftKey;
        [SerializeField]
        private TutorialKey downKey;
        [SerializeField]
        private TutorialKey rightKey;

        [SerializeField]
        private GameObject PCGO;
        [SerializeField]
        private GameObject GamepadGO;

        [SerializeField]
        private float scaleAmount = 0.25f;

        [SerializeField]
        private float pressTime = 0.125f;

        [SerializeField]
        private Ease easeIn = Ease.OutQuad;

        [SerializeField]
        private Ease easeOut = Ease.OutQuad;

        /// <summary>
        /// Built in StartTutorial; Update and CompleteTutorial iterate over it.
        /// </summary>
        private List<TutorialKey> keys;

        private PlayerInputActions _inputActions;

        [SerializeField]
        private Ease easeType;

        [SerializeField]
        private float moveDuration;

        [Header("FMOD")]
        [SerializeField] private EventReference popUpSound;
        [SerializeField] private EventReference allCompletedSound;

        /// <summary>
        /// Created in Awake because Unity calls Awake before OnEnable, which enables these actions.
        /// </summary>
        void Awake(){
            _inputActions = new PlayerInputActions();
        }
        public override void StartTutorial()
        {
            CutsceneManager cm = SingletonFindableMonobehavior<CutsceneManager>.Instance;
            // Starts only when the cutscene manager's intro flag is set or the game runs as a
            // demo; otherwise isStarted stays false and Update keeps returning early.
            if (cm.intro == false && !SingletonFindableMonobehavior<GlobalDataManager>.Instance.isDemo) return;
            isStarted = true;

            keys =new List<TutorialKey>
            {
                upKey,
                leftKey,
                downKey,
                rightKey
            };

            RuntimeManager.PlayOneShot(popUpSound);
            foreach (TutorialKey key in keys)
            {
                key.EnableKey();
            }
            MoveSpriteUp();
        }
        /// <summary>
        /// MoveSpriteUp and MoveSpriteDown call each other on completion, bobbing the prompt
        /// between local y 0.125 and -0.125, with each leg taking moveDuration.
        /// </summary>
        private void MoveSpriteUp()
        {
            transform.DOLocalMoveY(0.125f, moveDuration).SetEase(easeType).OnComplete(() =>
            {
               MoveSpriteDown();
            });

        }
        private void OnEnable(){
            _inputActions.Enable();
        }

        private void OnDisable(){
            _inputActions.Disable();
        }
        private void MoveSpriteDown()
        {
            transform.DOLocalMoveY(-0.125f, moveDuration).SetEase(easeType).OnComplete(() =>
            {
                MoveSpriteUp();
            });
        }

        private void Update()
        {
            if (!isStarted || isCompleted) { return; }

            if (SingletonFindableMonobehavior<GamepadManager>.Instance.CurType == GamepadManager.GamepadType.None)
            {
                // No gamepad is detected here, so the PC glyph group is shown if a keyboard exists
                // and the gamepad group otherwise; the activeSelf checks avoid resetting the
                // objects every frame.
                if(Keyboard.current != null)
                {
                    if(!PCGO.activeSelf)
                    {
                        GamepadGO.SetActive(false);
                        PCGO.SetActive(true);
                    }
                } else
                {
                    if (!GamepadGO.activeSelf)
                    {
                        PCGO.SetActive(false);
                        GamepadGO.SetActive(true);
                    }
                }
                // The completion check runs before this frame's presses, so finishing waits one
                // frame: if right is the last key, it is pressed in this frame and the tutorial
                // completes in the next.
                bool complete = true;
                foreach(TutorialKey key in keys)
                {
                    if (!key.pressed)
                    {
                        complete = false;
                    }
                }

                // Move is read only while GamepadManager.InputEnabled is set; a diagonal such as
                // (0.7, 0.7) presses up and right in the same frame.
                Vector2 inputDir = (GamepadManager.InputEnabled) ? _inputActions.Player.Move.ReadValue<Vector2>() : Vector2.zero;
                if (inputDir.y > 0)
                {
                    upKey.Press();
                }
                if (inputDir.x < 0)
                {
                    leftKey.Press();
                }
                if (inputDir.y < 0)
                {
                    downKey.Press();
                }
                if (inputDir.x > 0)
                {
                    rightKey.Press();
                }
                if (complete)
                {
                    CompleteTutorial();
                }
            } else
            {
                if (!GamepadGO.activeSelf)
                {
                    PCGO.SetActive(false);
                    GamepadGO.SetActive(true);
                }
                Vector2 inputDir = (GamepadManager.InputEnabled) ? _inputActions.Player.Move.ReadValue<Vector2>() : Vector2.zero;
                // A sqrMagnitude of 0.01 is a length of 0.1, so (0.05, 0.05), at 0.005, does not
                // count.
                if (inputDir.sqrMagnitude >= 0.01f) CompleteTutorial();

            }
        }

        /// <summary>
        /// Update calls this at most once, because it sets isCompleted first and Update returns
        /// early once that flag is true.
        /// </summary>
        public override void CompleteTutorial()
        {
            isCompleted = true;
            tutorialCompleted.Invoke();

            RuntimeManager.PlayOneShot(allCompletedSound);

            // The branch follows the current input type: with no gamepad, each key runs its own
            // exit animation. Otherwise the gamepad prompt squashes, overshoots and collapses
            // before it is deactivated. With scaleAmount 0.25 and pressTime 0.125, that is 0.75,
            // 1.25 and then 0, over 0.125, 0.125 and 0.25 s.
            if (SingletonFindableMonobehavior<GamepadManager>.Instance.CurType == GamepadManager.GamepadType.None)
            {
                foreach(TutorialKey key in keys)
                {
                    key.DisableKey();
                }
                GamepadGO.SetActive(false);
            }
            else
            {
                GamepadGO.transform.DOScale(new Vector3(1 - scaleAmount, 1 - scaleAmount, 1), pressTime).SetEase(easeIn).OnComplete(() =>
                {
                    GamepadGO.transform.DOScale(new Vector3(1 + scaleAmount, 1 + scaleAmount, 1), pressTime).SetEase(easeOut).OnComplete(() =>
                    {
                        GamepadGO.transform.DOScale(new Vector3(0, 0, 1), pressTime * 2).SetEase(easeIn).OnComplete(() =>
                        {
                            GamepadGO.SetActive(false);
                        });
                    });
                });
            }
        }
    }
}
