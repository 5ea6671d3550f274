/*
 * Opens and closes a pause panel from the Settings and Planner input actions, and closes it from
 * the gamepad Back action. Opening stores the current game state, switches to Paused and hides the
 * cutscene UI. Closing restores the stored state and shows the cutscene UI again. IsOpen stays
 * true for the rest of the frame in which the panel closed, so other code checking it in that
 * frame still treats the pause screen as open; LateUpdate then clears the flag. The input actions
 * are created in Awake and are enabled and disabled together with the component.
 */
using ScriptableObjectArchitecture;
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;

namespace Quatabex.UI
{
    public class PauseUI : SingletonFindableMonobehavior<PauseUI>
    {
        /// <summary>
        /// True while open and also during the frame it closes, until LateUpdate resets
        /// _closedThisFrame.
        /// </summary>
        public bool IsOpen => _isOpen || _closedThisFrame;

        [SerializeField] private BoolVariable hasPDA;
        [SerializeField] private GameObject pauseUIGO;
        [SerializeField] private SettingsUI settingsUI;

        private PlayerInputActions _playerInputActions;

        private GameState _previousState;
        private bool _isOpen = false;

        private bool _closedThisFrame = false;
        
        private void LateUpdate()
        {
            if (_closedThisFrame)
            {
                _closedThisFrame = false;
            }
        }
        
        /// <summary>
        /// The actions must exist here because OnEnable, which runs after Awake, enables them.
        /// </summary>
        protected override void Awake()
        {
            _playerInputActions = new PlayerInputActions();

            // Both actions share one handler, so either key opens the panel when closed and closes
            // it when open.
            _playerInputActions.PDA.Settings.performed += _ => TogglePause();
            _playerInputActions.PDA.Planner.performed += _ => TogglePause();
            _playerInputActions.GamepadUI.Back.performed += _ =>
            {
                if (GamepadManager.InputEnabled) CloseUI();
            };
        }

        private void TogglePause()
        {
            // Does nothing while a BackgroundScroller instance exists or a scene transition is
            // running.
            if (!SingletonFindableMonobehavior<BackgroundScroller>.Instance &&
                !SingletonFindableMonobehavior<TransitionManager>.Instance.IsTransitioning)
            {
                //Pauses the game if the PDA Variable is false and can be interacted with, or if a cutscene is playing
                if ((!hasPDA.Value && SingletonFindableMonobehavior<InteractionSystem>.Instance.canInteract) || 
                    SingletonFindableMonobehavior<CutsceneManager>.Instance.CutsceneIsPlaying())
                {
                    //If the unlockedPanel is currently open and other key is pressed, the game wouldn't pause.
                    if (!SingletonFindableMonobehavior<DialogueContainerUI>.Instance.unlockIsOpen)
                    {
                        if (!_isOpen)
                        {
                            // If something else already set Paused, the panel stays closed, so
                            // _previousState is never overwritten with Paused.
                            if (GameStateManager.GameState != GameState.Paused)
                            {
                                SingletonFindableMonobehavior<CutsceneUI>.Instance.Hide(setInactive: false);
                                _previousState = GameStateManager.GameState;
                                GameStateManager.SetGameState(GameState.Paused);
                                
                                pauseUIGO.SetActive(true);
                                _isOpen = true;
                            }
                        }
                        else
                        {
                            CloseUI();
                        }
                    }

                }
            }
        }

        public void CloseUI()
        {
            // During a cutscene with the settings screen open, Back closes only the settings
            // screen and the pause panel stays open.
            if (SingletonFindableMonobehavior<CutsceneManager>.Instance.CutsceneIsPlaying() &&
                settingsUI.isOpen)
            {
                settingsUI.Close();
            }
            else
            {
                if (_isOpen == true)
                {
                    // Returns to whatever state was active when the panel opened, e.g. a cutscene
                    // state rather than plain gameplay.
                    GameStateManager.SetGameState(_previousState);
            
                    pauseUIGO.SetActive(false);
                    _isOpen = false;

                    // Keeps IsOpen true until this frame's LateUpdate, even though the panel
                    // itself is already closed.
                    _closedThisFrame = true;
                    
                    SingletonFindableMonobehavior<CutsceneUI>.Instance.Show();
                }
            }
        }
    
        void OnEnable()
        {
            _playerInputActions.Enable();
        }
    
        void OnDisable()
        {
            _playerInputActions.Disable();
        }

        void OnDestroy()
        {
            _playerInputActions?.Dispose();
        }
    }
}
